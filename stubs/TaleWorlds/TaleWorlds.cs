// Stands in for the game's TaleWorlds assemblies: only what the mod, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public abstract class CampaignBehaviorBase
    {
        public abstract void RegisterEvents();

        public abstract void SyncData(IDataStore dataStore);
    }

    public interface IDataStore
    {
        bool IsSaving { get; }

        bool IsLoading { get; }

        bool SyncData<T>(string key, ref T data);
    }

    public class CampaignGameStarter : IGameStarter
    {
        public readonly List<CampaignBehaviorBase> CampaignBehaviors = new List<CampaignBehaviorBase>();

        public void AddBehavior(CampaignBehaviorBase campaignBehavior)
        {
            CampaignBehaviors.Add(campaignBehavior);
        }
    }

    public class Hero
    {
    }

    public struct CampaignTime
    {
    }

    public interface IFaction
    {
    }
}

namespace TaleWorlds.SaveSystem
{
    public class SaveableFieldAttribute : Attribute
    {
        /// <summary>
        /// The local save id is ignored here, while the game's attribute keeps it as the field's
        /// save id.
        /// </summary>
        public SaveableFieldAttribute(int localSaveId)
        {
        }
    }

    public abstract class SaveableTypeDefiner
    {
        internal readonly List<Type> DefinedTypes = new List<Type>();

        /// <summary>
        /// The base id is discarded here; in the game it is added to each local id given to
        /// AddClassDefinition.
        /// </summary>
        protected SaveableTypeDefiner(int saveBaseId)
        {
        }

        protected internal virtual void DefineClassTypes()
        {
        }

        protected internal virtual void DefineContainerDefinitions()
        {
        }

        /// <summary>
        /// Only the type is recorded and the save id is dropped.
        /// </summary>
        protected void AddClassDefinition(Type type, int saveId)
        {
            DefinedTypes.Add(type);
        }

        protected void ConstructContainerDefinition(Type type)
        {
            DefinedTypes.Add(type);
        }
    }

    /// <summary>
    /// The save, kept in memory: each value under its key.
    /// </summary>
    public class DataStore : IDataStore
    {
        private static readonly Lazy<HashSet<Type>> SaveableTypes = new Lazy<HashSet<Type>>(FindSaveableTypes);

        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public bool IsSaving { get; set; }

        public bool IsLoading
        {
            get { return !IsSaving; }
        }

        public bool SyncData<T>(string key, ref T data)
        {
            if (IsSaving)
            {
                if (!SaveableTypes.Value.Contains(typeof(T)))
                {
                    throw new InvalidOperationException("No SaveableTypeDefiner defines " + typeof(T));
                }
                Values[key] = data;
                return true;
            }
            if (!Values.TryGetValue(key, out object value))
            {
                return false;
            }
            data = (T)value;
            return true;
        }

        private static HashSet<Type> FindSaveableTypes()
        {
            var types = new HashSet<Type>();
            string standIn = typeof(DataStore).Assembly.GetName().Name;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.GetReferencedAssemblies().Any(name => name.Name == standIn))
                {
                    foreach (Type type in assembly.GetTypes().Where(type => !type.IsAbstract && type.IsSubclassOf(typeof(SaveableTypeDefiner))))
                    {
                        var definer = (SaveableTypeDefiner)Activator.CreateInstance(type, true);
                        definer.DefineClassTypes();
                        definer.DefineContainerDefinitions();
                        types.UnionWith(definer.DefinedTypes);
                    }
                }
            }
            return types;
        }
    }
}

namespace TaleWorlds.Core
{
    public class Game
    {
    }

    public interface IGameStarter
    {
    }
}

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        /// <summary>
        /// Protected internal here, so the example and tests can call it directly; the game's
        /// method is protected.
        /// </summary>
        protected internal virtual void OnGameStart(Game game, IGameStarter gameStarterObject)
        {
        }
    }
}

namespace Helpers
{
    internal class Placeholder
    {
    }
}

namespace TaleWorlds.Library
{
    internal class Placeholder
    {
    }
}

namespace TaleWorlds.Localization
{
    internal class Placeholder
    {
    }
}

namespace TaleWorlds.ObjectSystem
{
    internal class Placeholder
    {
    }
}

namespace TaleWorlds.SaveSystem.Load
{
    internal class Placeholder
    {
    }
}

namespace TaleWorlds.CampaignSystem.CharacterDevelopment
{
    internal class Placeholder
    {
    }
}

namespace TaleWorlds.CampaignSystem.Encounters
{
    internal class Placeholder
    {
    }
}

namespace TaleWorlds.CampaignSystem.GameComponents
{
    internal class Placeholder
    {
    }
}

namespace TaleWorlds.CampaignSystem.MapEvents
{
    internal class Placeholder
    {
    }
}
