/*
 * One remembered event: when it happened, its kind and relation sign, the heroes involved, the
 * opposing faction, both battle sides with their strengths, and flags for the player's
 * involvement. Enum-typed properties are backed by int fields, so the save system stores plain
 * integers.
 */
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.CharacterDevelopment;
using TaleWorlds.Localization;
using TaleWorlds.SaveSystem;

namespace ComplexCharacters.ModSystem
{
    internal class NotableEvent
    {
        [SaveableField(1)]
        public CampaignTime date;

        /// <summary>
        /// The property itself is not saved; its value persists through _eventType.
        /// </summary>
        public NotableEventType eventType
        {
            get { return (NotableEventType)_eventType; }
            set { _eventType = (int)value; }
        }

        public NotableEventRelationType relationType
        {
            get { return (NotableEventRelationType)_relationType; }
            set { _relationType = (int)value; }
        }

        [SaveableField(3)]
        private int _relationType;

        [SaveableField(4)]
        private int _eventType;

        [SaveableField(5)]
        public Hero killer;

        [SaveableField(6)]
        public Hero victim;

        [SaveableField(7)]
        public IFaction against;

        [SaveableField(8)]
        public bool VictorWasOP;

        [SaveableField(9)]
        public Hero Victor;

        [SaveableField(10)]
        public bool PlayerWasLeading;

        [SaveableField(11)]
        public bool RelatedToPlayer;

        /// <summary>
        /// This list and DefenderList have no initializer, so they are null until assigned.
        /// </summary>
        [SaveableField(12)]
        public List<Hero> AttackerList;

        [SaveableField(13)]
        public List<Hero> DefenderList;

        /// <summary>
        /// AttackerPower and DefenderPower are plain ints, so any scaling happens where they are
        /// set.
        /// </summary>
        [SaveableField(14)]
        public int AttackerPower;

        [SaveableField(15)]
        public int DefenderPower;

        [SaveableField(16)]
        public bool PlayerLostAgainstLooters;
    }
}
