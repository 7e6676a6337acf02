/*
 * Adds one EventManagerCampaignBehavior when a game starts with a CampaignGameStarter; any other
 * starter leaves the game without it.
 */
using ComplexCharacters.ModCampaignBehavior;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

namespace ComplexCharacters
{
    public class SubModule : MBSubModuleBase
    {
        protected override void OnGameStart(Game game, IGameStarter gameStarterObject)
        {
            if (gameStarterObject is CampaignGameStarter campaignGameStarter)
            {
                campaignGameStarter.AddBehavior(new EventManagerCampaignBehavior());
            }
        }
    }
}
