/*
 * Declares a store of commands bound to an editor, where commands are added and then looked up by
 * type, identifier or shortcut.
 */
using System;
namespace Fensarex.Grape
{

  public interface ICommandRegistry
  {
    void AddCommand(ICommand command);
    ICommand GetCommandByType(Type type);
    ICommand GetCommandByID(string id);
    ICommand GetCommandByShortcut(string id);

    ICommand[] Commands { get; }
    IEditor Editor { get; set; }
  }
}
