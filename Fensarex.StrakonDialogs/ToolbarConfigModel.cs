/*
 * Converts between a flat sequence of commands, in which one shared separator object marks group
 * boundaries, and a Toolbar made of button groups holding command ids, and saves and loads
 * toolbars as XML files. The CommandList passed to the constructor is the source for listing
 * groups, filtering by group, collecting icon ids and turning stored ids back into commands.
 * GetToolbar and GetCommands mirror each other: a separator becomes a group break and a group
 * break becomes a separator again. The nested writer and reader handle the XML, and ReadToolbar
 * takes LargeIcons from the root element for files not named toolbar.tlb.
 */
using Fensarex.Imagery;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Commands;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
    class ToolbarConfigModel
    {
        /// <summary>
        /// GetToolbar compares commands with this field by reference. Only this instance starts a
        /// new group, so a fresh object from CreateSeparator would be stored as an ordinary command
        /// id.
        /// </summary>
        public static readonly Command Separator = CreateSeparator();
        /// <summary>
        /// GetCommands adds this to its id lookup, so an empty button placed on a toolbar survives
        /// a round trip even though it is not in the command list.
        /// </summary>
        public static readonly Command EmptyButton = CreateEmptyButton();
        private readonly CommandList _commandList;

        public ToolbarConfigModel (CommandList commandList)
        {
            _commandList = commandList;
        }

        public List<String> GetCommandGroups ()
        {
            // A group is listed as soon as any one of its commands passes IsGroupAllowed. A group
            // holding commands "_a" and "b" is still listed because of "b". The result is distinct
            // and sorted.
            List<String> groups = new List<string>();
            foreach (Command cmd in _commandList.Commands)
            {
                if (!groups.Contains(cmd.Group)
                    && IsGroupAllowed(cmd))
                {
                    groups.Add(cmd.Group);
                }
            }
            groups.Sort();
            return groups;
        }

        /// <summary>
        /// Return true if the command is allowed in the interface, lie it's not part of the Debug or underscore-starting group (internal command)
        ///  unless it is the testing version
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private bool IsGroupAllowed(Command cmd)
        {
            // Outside the test version, commands in group "Debug" and commands whose id starts
            // with "_" are rejected. In the test version every command passes.
            bool isTestingVersion = Strakon.IsTestVersion();
            if (cmd.Group == "Debug" && !isTestingVersion)
            {
                return false;
            }

            if (cmd.Id.StartsWith("_") && !isTestingVersion)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Matching is exact and case-sensitive, and IsGroupAllowed is not applied here. Results
        /// are produced lazily while the caller enumerates.
        /// </summary>
        public IEnumerable<Command> GetCommandsInGroup (string group)
        {
            foreach (Command cmd in _commandList.Commands)
            {
                if (cmd.Group == group)
                {
                    yield return cmd;
                }
            }
        }

        public IEnumerable<IconId> GetIconIds ()
        {
            foreach (Command cmd in _commandList.Commands)
            {
                // Commands with null or empty Images are skipped. Only the first image of each
                // command counts, and repeated ids are not removed.
                if (cmd.Images != null && cmd.Images.Count > 0)
                {
                    yield return (IconId) cmd.Images[0].ImageId;
                }
            }
        }


        public static Toolbar GetToolbar (IEnumerable<Command> commands, int columns, bool largeIcons)
        {
            Toolbar toolbar = new Toolbar();
            toolbar.Columns = columns;
            toolbar.LargeIcons = largeIcons;
            List<ButtonGroup> btnGroups = new List<ButtonGroup>();
            // Building starts with one empty group, and each Separator closes it and opens the
            // next. For example, A, Separator, B, C gives groups [A] and [B, C]. A leading or
            // trailing separator produces an empty group.
            ButtonGroup btnGroup = CreateButtonGroup();
            // Ids are collected in a separate list and assigned to the group only when that group
            // is closed.
            List<CommandId> cmdIds = btnGroup.CommandIds.ToList();
            foreach (Command cmd in commands)
            {
                if (cmd == Separator)
                {
                    btnGroup.CommandIds = cmdIds;
                    btnGroups.Add(btnGroup);
                    btnGroup = CreateButtonGroup();
                    cmdIds = btnGroup.CommandIds.ToList();
                }
                else
                {
                    CommandId cmdId = new CommandId();
                    cmdId.Id = cmd.Id;
                    cmdIds.Add(cmdId);
                }
            }
            // The last group is added even when empty, so empty input still gives a toolbar with
            // one empty group.
            btnGroup.CommandIds = cmdIds;
            btnGroups.Add(btnGroup);
            toolbar.ButtonGroups = btnGroups;

            return toolbar;
        }

        public IEnumerable<Command> GetCommands (Toolbar toolbar)
        {
            // Ids are looked up in a dictionary, and a later command with a duplicate id replaces
            // an earlier one. The lookup is built only when enumeration begins.
            Dictionary<string, Command> cmdDict = new Dictionary<string, Command>();
            foreach (Command cmd in _commandList.Commands)
            {
                cmdDict[cmd.Id] = cmd;
            }
            cmdDict[EmptyButton.Id] = EmptyButton;

            bool isFirstGroup = true;
            foreach (ButtonGroup btnGroup in toolbar.ButtonGroups)
            {
                // A separator goes between groups, never before the first one. An empty group
                // still adds a separator, so groups [A], [], [B] give A, Separator, Separator, B.
                if (!isFirstGroup)
                {
                    yield return Separator;
                }
                else
                {
                    isFirstGroup = false;
                };

                foreach (CommandId cmdId in btnGroup.CommandIds)
                {
                    Command cmd;
                    // Ids that match no known command are dropped without notice.
                    if (cmdDict.TryGetValue(cmdId.Id, out cmd))
                    {
                        yield return cmd;
                    }
                }
            }
        }

        public static Command CreateSeparator ()
        {
            // Every call returns a new object, and only the one stored in Separator counts as a
            // group break.
            Command cmd = new Command();
            cmd.Name = "-------------";
            cmd.Id = "<Separator>";
            cmd.Group = null;
            cmd.Images = null;
            return cmd;
        }

        static Command CreateEmptyButton ()
        {
            Command cmd = new Command();
            cmd.Name = Strings.EmptyButton;
            cmd.Id = "<EmptyButton>";
            cmd.Group = null;
            cmd.Images = null;
            return cmd;
        }

        private static ButtonGroup CreateButtonGroup ()
        {
            ButtonGroup btnGroup = new ButtonGroup();
            btnGroup.CommandIds = new List<CommandId>();
            return btnGroup;
        }

        #region toolbar reading/writing

        public static void WriteToolbar (Toolbar toolbar, string fileName)
        {
            // Constructing a StreamWriter from a path creates the file or overwrites an existing
            // one.
            using (TextWriter tw = new StreamWriter(fileName))
            {
                ToolbarWriter reader = new ToolbarWriter(tw);
                reader.WriteToolbar(toolbar);
            }
        }

        public static Fensarex.StrakonInterfaces.Commands.Toolbar ReadToolbar (string fileName)
        {
            using (TextReader tr = new StreamReader(fileName))
            {
                ToolbarReader reader = new ToolbarReader(tr);
                Toolbar toolbar = reader.ReadToolbar();
                FileInfo fileInfo = new FileInfo(fileName);
                // The name comparison is exact and case-sensitive. For any other name the file is
                // parsed a second time, and LargeIcons from the first child's attribute replaces
                // the value the reader found, or becomes false when the attribute is absent.
                if (fileInfo.Name != "toolbar.tlb")
                {
                    // this is a hacky way how not to break compatibility with earlier releases, where
                    // the Large Icons setting
                    // is set as an attribute of the root toolbar element
                    XmlDocument doc = new XmlDocument();
                    // Clearing the resolver stops the document from fetching external DTDs or
                    // entities while loading.
                    doc.XmlResolver = null;
                    doc.Load(fileName);
                    XmlAttribute attr = doc.FirstChild.Attributes["LargeIcons"];
                    toolbar.LargeIcons = attr != null ? bool.Parse(attr.Value) : false;
                }
                return toolbar;
            }

        }

        /// <summary>
        /// Produces a Toolbar element with LargeIcons and Columns attributes, holding ButtonGroup
        /// elements that each contain Command elements with an Id. The caller owns and disposes the
        /// TextWriter.
        /// </summary>
        public class ToolbarWriter
        {
            private readonly XmlTextWriter _writer;

            public ToolbarWriter (TextWriter writer)
            {
                _writer = new XmlTextWriter(writer);
            }

            public void WriteToolbar (Toolbar toolbar)
            {
                // No XML declaration is written, so the Toolbar element is the document's first
                // node.
                _writer.WriteStartElement("Toolbar");
                _writer.WriteAttributeString("LargeIcons", XmlConvert.ToString(toolbar.LargeIcons));
                _writer.WriteAttributeString("Columns", XmlConvert.ToString(toolbar.Columns));

                foreach (ButtonGroup btnGroup in toolbar.ButtonGroups)
                {
                    WriteButtonGroup(btnGroup);
                }

                _writer.WriteEndElement();
            }

            private void WriteButtonGroup (ButtonGroup group)
            {
                _writer.WriteStartElement("ButtonGroup");

                foreach (CommandId cmdId in group.CommandIds)
                {
                    WriteCommandId(cmdId);
                }

                _writer.WriteEndElement();
            }

            private void WriteCommandId (CommandId cmdId)
            {
                _writer.WriteStartElement("Command");
                _writer.WriteAttributeString("Id", cmdId.Id);
                _writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Builds a Toolbar as start tags stream past, keeping the current toolbar and group in
        /// fields. Nesting is not checked: each Command is appended to the most recent ButtonGroup,
        /// so a Command element must come after some ButtonGroup.
        /// </summary>
        public class ToolbarReader
        {
            private Toolbar _toolbar;

            private ButtonGroup _buttonGroup;
            private readonly XmlTextReader _reader;

            public ToolbarReader (TextReader reader)
            {
                _reader = new XmlTextReader(reader);
                _reader.XmlResolver = null;
            }

            public Toolbar ReadToolbar ()
            {
                // The fields are reset on every call, so one reader can be reused.
                _toolbar = new Toolbar();
                _toolbar.ButtonGroups = new List<ButtonGroup>();
                _buttonGroup = null;

                while (_reader.Read())
                {
                    if (_reader.NodeType == XmlNodeType.Element)
                        switch (_reader.LocalName)
                        {
                            case "Toolbar":
                                StartToolbarElement();
                                break;

                            case "ButtonGroup":
                                StartButtonGroupElement();
                                break;

                            case "Command":
                                StartCommandElement();
                                break;
                        }
                }
                return _toolbar;
            }

            private void StartToolbarElement ()
            {
                // Both attributes are required. XmlConvert accepts "true", "false", "1" or "0" for
                // the flag and an integer for the column count.
                _toolbar.LargeIcons = XmlConvert.ToBoolean(_reader.GetAttribute("LargeIcons"));
                _toolbar.Columns = XmlConvert.ToInt32(_reader.GetAttribute("Columns"));
            }

            private void StartButtonGroupElement ()
            {
                _buttonGroup = new ButtonGroup();
                // The group list is copied, extended and assigned back, and the same pattern adds
                // each command id below.
                List<ButtonGroup> groups = _toolbar.ButtonGroups.ToList();
                groups.Add(_buttonGroup);
                _toolbar.ButtonGroups = groups;
            }

            private void StartCommandElement ()
            {
                // GetAttribute returns null when Id is missing, and that null is stored as the id.
                string cmdId = _reader.GetAttribute("Id");
                CommandId id = new CommandId();
                id.Id = cmdId;
                List<CommandId> ids = _buttonGroup.CommandIds.ToList();
                ids.Add(id);
                _buttonGroup.CommandIds = ids;
            }
        }

        #endregion
    }
}
