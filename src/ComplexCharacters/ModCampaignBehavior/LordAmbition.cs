/*
 * Saveable record of one hero's ambition: who holds it, whom it targets, the reason text and when
 * it was set. The enum is stored as a plain int so the save system keeps an integer.
 */
using ComplexCharacters.ModSystem;
using TaleWorlds.CampaignSystem;
using TaleWorlds.SaveSystem;

namespace ComplexCharacters.ModCampaignBehavior
{
    internal class LordAmbition
    {
        [SaveableField(1)]
        private int _ambition;

        public NPCAmbitions Ambition
        {
            // Casting an int outside NPCAmbitions gives an unnamed enum value rather than
            // throwing.
            get { return (NPCAmbitions)_ambition; }
            set { _ambition = (int)value; }
        }

        [SaveableField(2)]
        public string Reason;

        [SaveableField(3)]
        public Hero Owner;

        [SaveableField(4)]
        public Hero Against;

        [SaveableField(5)]
        public CampaignTime Date;
    }
}
