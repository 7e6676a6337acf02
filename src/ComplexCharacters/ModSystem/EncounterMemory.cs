/*
 * Saveable store of notable events keyed by integer id, plus per-hero sets of event ids and an
 * integer counter saved alongside them. The enums classify family ties, event kinds, relation
 * sign, prisoner situations and NPC ambitions.
 */
using ComplexCharacters.ModCampaignBehavior;
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Localization;
using TaleWorlds.SaveSystem;

namespace ComplexCharacters.ModSystem
{
    internal class EncounterMemory
    {
        [SaveableField(1)]
        private Dictionary<int, NotableEvent> eventMemory = new Dictionary<int, NotableEvent>();

        /// <summary>
        /// A HashSet keeps each event id at most once per hero.
        /// </summary>
        [SaveableField(2)]
        private Dictionary<Hero, HashSet<int>> mentionedEvents = new Dictionary<Hero, HashSet<int>>();

        [SaveableField(3)]
        private int idCount = 0;
    }
    internal enum FamilyMemberRelation
    {
        FATHER, MOTHER, SON, DAUGHTER, GRANDPARENT, GRANDCHILD, WIFE, HUSBAND, OTHER
    }

    internal enum NotableEventType
    {
        EXECUTION, KIA, BATTLE, PRISONER, UNKNOWN
    }

    internal enum NotableEventRelationType
    {
        /// <summary>
        /// The explicit values keep the sign, so FRIENDLY is 1 and HATE is -1 when cast to int.
        /// </summary>
        FRIENDLY = 1, NEUTRAL = 0, HATE = -1
    }
    internal enum PrisonerState
    {
        /// <summary>
        /// Each name reads as who was taken by whom; NA covers every other case.
        /// </summary>
        PLAYER_TAKEN_BY_TARGET,
        PLAYER_TAKEN_BY_TARGET_FAMILY_MEMBER,
        PLAYER_FAMILY_MEMBER_TAKEN_BY_TARGET,
        TARGET_TAKEN_BY_PLAYER,
        TARGET_TAKEN_BY_PLAYER_FAMILY_MEMBER,
        TARGET_FAMILY_MEMBER_TAKEN_BY_PLAYER,
        NA
    }
    internal enum NPCAmbitions
    {
        Vendetta, Rival, Fear, Throne, Wealth, Fame
    }
}
