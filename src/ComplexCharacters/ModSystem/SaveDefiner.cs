/*
 * Declares the mod's saved classes, each with a local id under base 2_716_000, and the generic
 * containers their data is stored in, so the save system accepts these types.
 */
using ComplexCharacters.ModCampaignBehavior;
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.SaveSystem;

namespace ComplexCharacters.ModSystem
{
    internal class SaveDefiner : SaveableTypeDefiner
    {
        public SaveDefiner() : base(2_716_000)
        {
        }

        protected override void DefineClassTypes()
        {
            AddClassDefinition(typeof(EncounterMemory), 1);
            AddClassDefinition(typeof(NotableEvent), 2);
            AddClassDefinition(typeof(LordAmbition), 3);
        }

        protected override void DefineContainerDefinitions()
        {
            // Containers match only with their exact type arguments: the in-memory DataStore
            // throws for any synced type not listed here, such as Dictionary<Hero, string>.
            ConstructContainerDefinition(typeof(Dictionary<int, NotableEvent>));
            ConstructContainerDefinition(typeof(HashSet<int>));
            ConstructContainerDefinition(typeof(Dictionary<Hero, HashSet<int>>));
            ConstructContainerDefinition(typeof(List<Hero>));
            ConstructContainerDefinition(typeof(Dictionary<Hero, int>));
            ConstructContainerDefinition(typeof(Dictionary<Hero, LordAmbition>));
        }
    }
}
