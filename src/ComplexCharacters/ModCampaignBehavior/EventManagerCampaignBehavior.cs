/*
 * Campaign behavior that holds the mod's persistent state: the encounter memory, a per-hero defeat
 * count and a per-hero ambition record. SyncData writes and reads these three under fixed string
 * keys. The conversation flags have no SaveableField attribute and are not synced here, so they
 * start from their initializers after a load. RegisterEvents subscribes to nothing.
 */
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Encounters;
using TaleWorlds.SaveSystem;
using TaleWorlds.Localization;
using Helpers;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;
using TaleWorlds.ObjectSystem;
using TaleWorlds.CampaignSystem.GameComponents;
using ComplexCharacters.ModSystem;
using TaleWorlds.SaveSystem.Load;
using TaleWorlds.CampaignSystem.MapEvents;
using TaleWorlds.Library;

namespace ComplexCharacters.ModCampaignBehavior
{
    internal partial class EventManagerCampaignBehavior : CampaignBehaviorBase
    {
        //
        // General
        //
        private int DELETE_OLDER_THAN = 60;
        private int MAJOR_BATTLE_SIZE = 200;
        /// <summary>
        /// Internal and static, so other classes can read it without holding an instance of this
        /// behavior.
        /// </summary>
        internal static int RIVAL_COUNT = 5;

        /// <summary>
        /// Saveable ids must stay stable once saves exist, because existing saves map stored data
        /// by these numbers.
        /// </summary>
        [SaveableField(1)]
        private EncounterMemory _encounterMemory = new EncounterMemory();

        //
        // Conversation Related
        //
        private bool showAfterIntro = false;
        private bool canShowLeaveConversation = false;

        private bool didExecutedFamilyMember = false;

        private bool didHeroDiedInBattle = false;
        private bool didHeroLostBattleAgainstPlayer = false;

        private bool didAnyoneTakenPrisoner = false;

        private bool didPlayerLostBattle = false;

        [SaveableField(2)]
        private Dictionary<Hero, int> _heroDefeatCount = new Dictionary<Hero, int>();

        [SaveableField(3)]
        private Dictionary<Hero, LordAmbition> _lordAmbitions = new Dictionary<Hero, LordAmbition>();

        /// <summary>
        /// The body is empty, so no campaign events are subscribed here.
        /// </summary>
        public override void RegisterEvents()
        {
        }

        public override void SyncData(IDataStore dataStore)
        {
            // These key strings must not change, or a load will not find data stored under the old
            // keys.
            dataStore.SyncData("_encounterMemory", ref _encounterMemory);
            dataStore.SyncData("_heroDefeatCount", ref _heroDefeatCount);
            dataStore.SyncData("_lordAmbitions", ref _lordAmbitions);
        }
    }
}
