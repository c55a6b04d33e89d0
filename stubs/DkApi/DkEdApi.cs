// Stand-in for the host's SWIG API DkEdApi (editor commands and the dialog service the native editor
// calls back through). Services keeps the instance registered with setInstance; Command runs the action
// it was given.
using System;
using System.Collections.Generic;
using DkPropApi;

namespace DkEdApi
{
    public abstract class Services
    {
        private static Services _instance;

        public static void setInstance(Services instance)
        {
            _instance = instance;
        }

        public static Services getInstance()
        {
            return _instance;
        }

        public abstract bool showExportFilterDialog(PropertyExportFilterRegistry exportFilterRegistry, UserPropertyRegistry userPropertyRegistry);
        public abstract bool showPropertiesPropertySetDefinitionDialog(string name, UserPropertyRegistry registry, PropertySetDefinition propertySet);
        public abstract bool showUserPropertyDefinitionsDialog(string displayName, UserPropertyRegistry registry);
        public abstract bool showPropertySetDefinitionDialog(PropertySetId psetId, string psetDisplayName, UserPropertyRegistry registry);
    }

    public class Command
    {
        private readonly string _id;
        private readonly string _name;
        private readonly string _toolTip;
        private readonly int _iconId;
        private readonly string _keyBinding;
        private readonly Action _execute;
        private readonly bool _focusCubeView;

        public Command(string id, string name, string toolTip, int iconId, Action execute, string keyBinding = "", bool focusCubeView = true)
        {
            _id = id;
            _name = name ?? "";
            _toolTip = toolTip ?? "";
            _iconId = iconId;
            _execute = execute;
            _keyBinding = keyBinding ?? "";
            _focusCubeView = focusCubeView;
        }

        public string GetId() { return _id; }
        public string GetName() { return _name; }
        public string GetToolTip() { return _toolTip; }
        public int GetIconId() { return _iconId; }
        public string GetKeyBinding() { return _keyBinding; }
        public bool CubeViewFocusOnExecuteEnabled() { return _focusCubeView; }

        public virtual bool IsEnabled()
        {
            return _execute != null;
        }

        public virtual void Execute()
        {
            if (IsEnabled())
                _execute();
        }
    }

    public class GroupCommand : Command
    {
        private readonly List<Command> _subCommands;
        private readonly bool _menuDisplayed;

        public GroupCommand(string id, string name, string toolTip, int iconId, IEnumerable<Command> subCommands, bool menuDisplayed = true)
            : base(id, name, toolTip, iconId, null)
        {
            _subCommands = new List<Command>(subCommands ?? new Command[0]);
            _menuDisplayed = menuDisplayed;
        }

        public bool isMenuDisplayed() { return _menuDisplayed; }
        public List<Command> GetSubCommands() { return _subCommands; }

        public override bool IsEnabled()
        {
            return _subCommands.Exists(c => c.IsEnabled());
        }
    }
}
