/*
 * Checks that a loaded EventManagerCampaignBehavior saves back the very objects it loaded under
 * the same three keys, and that SubModule adds the behavior only when given a CampaignGameStarter.
 */
using System.Linq;
using ComplexCharacters.ModCampaignBehavior;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;
using TaleWorlds.SaveSystem;
using Xunit;

namespace ComplexCharacters.Tests
{
    public class ComplexCharactersTests
    {
        [Fact]
        public void LoadedBehaviorSavesWhatWasSaved()
        {
            var saved = new DataStore { IsSaving = true };
            new EventManagerCampaignBehavior().SyncData(saved);
            saved.IsSaving = false;
            var loaded = new EventManagerCampaignBehavior();
            loaded.SyncData(saved);
            var savedAgain = new DataStore { IsSaving = true };
            loaded.SyncData(savedAgain);

            // Keys are sorted so the check does not depend on dictionary order.
            Assert.Equal(new[] { "_encounterMemory", "_heroDefeatCount", "_lordAmbitions" }, saved.Values.Keys.OrderBy(key => key));
            foreach (var pair in saved.Values)
            {
                // Assert.Same fails if the behavior saves copies or rebuilt collections instead of
                // the loaded instances.
                Assert.Same(pair.Value, savedAgain.Values[pair.Key]);
            }
        }

        [Fact]
        public void OnGameStartAddsTheBehaviorToCampaignsOnly()
        {
            MBSubModuleBase subModule = new SubModule();
            var campaign = new CampaignGameStarter();
            subModule.OnGameStart(new Game(), campaign);
            // A non-campaign starter must add nothing, so the list still holds just the one
            // behavior.
            subModule.OnGameStart(new Game(), new CustomBattleStarter());

            Assert.IsType<EventManagerCampaignBehavior>(Assert.Single(campaign.CampaignBehaviors));
        }

        private class CustomBattleStarter : IGameStarter
        {
        }
    }
}
