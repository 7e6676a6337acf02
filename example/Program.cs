// Plays the game's part: loads the module that SubModule.xml names, starts a campaign, saves it and loads it again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;
using TaleWorlds.SaveSystem;

namespace ComplexCharacters.Example
{
    internal static class Program
    {
        private static void Main()
        {
            // Single throws unless the file holds exactly one SubModule element; a missing DLLName
            // or value attribute ends in a NullReferenceException.
            XElement subModule = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "SubModule.xml")).Descendants("SubModule").Single();
            Assembly assembly = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, subModule.Element("DLLName").Attribute("value").Value));
            // An unknown type name makes GetType return null and CreateInstance throw; a type not
            // derived from MBSubModuleBase fails the cast.
            var module = (MBSubModuleBase)Activator.CreateInstance(assembly.GetType(subModule.Element("SubModuleClassType").Attribute("value").Value));

            var saved = new DataStore { IsSaving = true };
            foreach (CampaignBehaviorBase behavior in StartCampaign(module))
            {
                Console.WriteLine(behavior.GetType().Name);
                behavior.SyncData(saved);
            }
            // Turning saving off lets the same store serve as the load source for the second
            // campaign.
            saved.IsSaving = false;
            var savedAgain = new DataStore { IsSaving = true };
            foreach (CampaignBehaviorBase behavior in StartCampaign(module))
            {
                // Loading first means the save that follows writes whatever the fresh behavior
                // took from the load.
                behavior.SyncData(saved);
                behavior.SyncData(savedAgain);
            }
            foreach (KeyValuePair<string, object> pair in saved.Values)
            {
                // True only when the same key holds the very object that was loaded, not an equal
                // copy.
                bool handedBack = savedAgain.Values.TryGetValue(pair.Key, out object value) && ReferenceEquals(value, pair.Value);
                Console.WriteLine($"  {pair.Key}: {pair.Value.GetType().Name}, handed back: {handedBack}");
            }
        }

        /// <summary>
        /// Each call builds a new starter and Game, so the behaviors are fresh instances with no
        /// state from an earlier call.
        /// </summary>
        private static List<CampaignBehaviorBase> StartCampaign(MBSubModuleBase module)
        {
            var starter = new CampaignGameStarter();
            module.OnGameStart(new Game(), starter);
            foreach (CampaignBehaviorBase behavior in starter.CampaignBehaviors)
            {
                behavior.RegisterEvents();
            }
            return starter.CampaignBehaviors;
        }
    }
}
