/*
 * Central editor that owns the tool stack, selection, command registry, point constrainer and
 * model. Mouse events pass through the point constrainer to the top tool, and the cursor drawable
 * is rebuilt afterwards. Keys map to commands by shortcut, and typed "x,y" text becomes a mouse-up
 * offset from the reference point. The tool stack is refilled through SelectCommand whenever it
 * becomes empty. Selection changes set each entity's draw status and invalidate every view, and
 * Views can be assigned only once.
 */
using System;
using System.Collections;
using System.Reflection;
using Fensarex.Util;

namespace Fensarex.Grape
{

	public class StandardEditor : IEditor
	{

		public StandardEditor()
		{
			_toolStack = new Stack();
			// The selection must exist before the registry, because the registry constructor
			// subscribes to Selection.Changed.
			_selection = new StandardSelection();
			_commandRegistry = new StandardCommandRegistry(this);
			// Subscribing after the registry means each command's HandleSelectionChanged runs
			// before the status update here.
			_selection.Changed += new SelectionChangedEventHandler(HandleSelectionChanged);
			_pointConstrainer = new StandardPointConstrainer();
			_model = new CompositeEntity(this);
			// Commands must be registered before EnterSelectMode, which looks up SelectCommand in
			// the registry.
			AddCommandsFromAssembly(typeof(IEditor).Assembly);
			this.EnterSelectMode();
			// Setting an empty selection raises Changed, so Delete and Move start disabled. The
			// Invalidate call does nothing yet because no views are set.
			_selection.Entities = new IEntity[] {} ;
		}

		/// <summary>
		/// Called once, right after Views is assigned.
		/// </summary>
		protected virtual void Initialize()
		{
		}

		ICommand[] ExtractCommandsFromAssembly(Assembly assembly)
		{
			ArrayList commands = new ArrayList();
			Type[] types = assembly.GetExportedTypes();
			foreach (Type type in types)
			{
				// The interface is matched by name, and only types with exactly one
				// CommandAttribute are instantiated. Abstract bases without the attribute are
				// skipped, and each command class needs a public parameterless constructor.
				if (type.GetInterface("ICommand") != null)
				{
					object[] attributes = type.GetCustomAttributes(typeof(CommandAttribute), false);
					if (attributes.Length == 1)
					{
						// Create an instance for the command.
						ICommand command = (ICommand)Activator.CreateInstance(type);

						// Store it in the list for later use.
						commands.Add(command);
					}
				}
			}

			return (ICommand[])commands.ToArray(typeof(ICommand));

		}

		protected void AddCommandsFromAssembly(Assembly assembly)
		{
			ICommand[] commands = ExtractCommandsFromAssembly(assembly);
			foreach (ICommand command in commands)
			{
				_commandRegistry.AddCommand(command);
			}
		}

		void HandleSelectionChanged(object sender, SelectionChangedEventArgs args)
		{
			// Old entities are reset first and new ones marked second, so an entity in both
			// selections ends up Selected.
			foreach (IEntity shape in args.OldSelection)
				shape.Status = DrawStatus.Normal;
			foreach (IEntity shape in args.NewSelection)
				shape.Status = DrawStatus.Selected;
			Invalidate();
		}

		public void Invalidate()
		{
			// Before Views is set this does nothing; otherwise each view is invalidated with a
			// null damage area.
			if (_views != null)
				foreach (IView view in _views)
					view.Invalidate(null);
		}

		public void OnCommand(ICommand command)
		{
			if (!command.IsEnabled)
			{
				// A disabled command is reported and not executed.
				MessageService.ShowErrorMessage(string.Format("Command {0} is disabled!", command.ID));
				return;
			}

			// The active tool gets the command first. If the tool consumes it, only the cursor is
			// cleared; otherwise the command runs itself.
			if ((ActiveTool != null) && ActiveTool.OnCommand(command))
                _activeView.Cursor = null;
			else
				command.Execute();
		}

		public void OnCommand(Type commandType)
		{
			// The type must be registered, because a null command is passed straight on.
			ICommand command = _commandRegistry.GetCommandByType(commandType);
			OnCommand(command);
		}

		public void OnMouseDown(MouseEvent evt)
		{
			// A press in another view only activates that view; the tool does not see this press.
			if (evt.View != ActiveView)
			{
                ActiveView = evt.View;
            }
			else
			{
				ActiveTool.OnMouseDown(ApplyPointConstrainer(evt));
				UpdateCursor(evt);
			}
		}

		public void OnMouseMove(MouseEvent evt)
		{
			// Move and up events reach the tool whichever view they come from.
			ActiveTool.OnMouseMove(ApplyPointConstrainer(evt));
			UpdateCursor(evt);
		}

		public void OnMouseUp(MouseEvent evt)
		{
			ActiveTool.OnMouseUp(ApplyPointConstrainer(evt));
			UpdateCursor(evt);
		}

		public void OnString(string line)
		{
			// Empty or whitespace-only input acts like Finish.
			line = line.Trim();
			if (line.Length == 0)
			{
				OnCommand(typeof(FinishCommand));
				return;
			}
			double x, y;
			try
			{
				// For example, "3,4" gives x = 3 and y = 4. Input with fewer than two parts
				// throws, which the catch reports as a syntax error, and extra parts are ignored.
				string[] values = line.Split(new char[] {','});
				x = StringTool.ParseDouble(values[0]);
				y = StringTool.ParseDouble(values[1]);
			}
			catch 
			{
				MessageService.ShowErrorMessage("Wrong syntax! Expected <number>,<number>.");
				return;
			}

            // The numbers are a drawing-space offset from the constrainer's reference point
            // projected into the active view. For example, a reference at (10, 5) with input "3,4"
            // yields a mouse-up at (13, 9).
            var p = PointConstrainer.ReferencePoint.To2D(ActiveView.ModelToDrawing);
			var v = new Geometry.Vector2D(x, y);
			var evt = new MouseEvent(p + v, ActiveView);
			OnMouseUp(evt);
		}

		public bool OnKey(string key)
		{
			// Returns true when a command matched, so the caller can stop processing the key.
			ICommand command = CommandRegistry.GetCommandByShortcut(key);
			if (command != null)
			{
				OnCommand(command);
				return true;
			}
			return false;
		}

		MouseEvent ApplyPointConstrainer(MouseEvent evt)
		{
			// With no constrainer set, the raw event passes through unchanged.
			if (_pointConstrainer != null)
				return _pointConstrainer.Apply(evt);
			else
				return evt;
		}

		void UpdateCursor(MouseEvent evt)
		{
			// The cursor combines the tool's cursor with the constrainer's cursor, both built from
			// the unconstrained event and shown only in the active view.
			CompositeDrawable cursorDrawable = new CompositeDrawable();
			cursorDrawable.AddDrawable(ActiveTool.GetCursor(evt));
			if (_pointConstrainer != null)
				cursorDrawable.AddDrawable(_pointConstrainer.GetCursor(evt));
			_activeView.Cursor = cursorDrawable;
		}

		public void UpdateShapes()
		{
			// Refreshes the shapes of each top-level model entity in every view.
			IEntity[] entities = Model.GetEntities();
			foreach (IEntity entity in entities)
				UpdateShapes(entity);
		}

		public void UpdateShapes(IEntity entity)
		{
			if (_views != null)
				foreach (IView view in _views)
					view.UpdateShape(entity);
		}

		public void RemoveShapes(IEntity entity)
		{
			if (_views != null)
				foreach (IView view in _views)
					view.RemoveShape(entity);
		}

		public virtual IView ActiveView
		{
			get { return _activeView; }
			set {
				// The event is raised even when the same view is assigned again.
				IView oldActiveView = _activeView;
                _activeView = value;
				FireActiveViewChanged(oldActiveView, value);
			}
		}

		public virtual IView[] Views
		{
			get { return _views; }
			set
			{
				// A second assignment throws; Initialize runs only after the first one.
				if (_views != null)
					throw new InvalidOperationException("_views already != null");
				_views = value;
				Initialize();
			}
		}

		public virtual ICompositeEntity Model
		{
			get { return _model; }
			set { _model = value; }
		}

		ITool ActiveTool
		{
			get
			{
				// An empty stack is refilled with a select tool before peeking, so this getter
				// never returns from an empty stack.
				if (_toolStack.Count == 0)
					EnterSelectMode();
				return (ITool)_toolStack.Peek();
			}
		}

		ITool PopToolAndNotify()
		{
			// Order: pop, clear the cursor, raise ToolDone, then deactivate, so listeners see the
			// tool already off the stack but not yet deactivated.
			ITool poppedTool = (ITool)_toolStack.Pop();
			_activeView.Cursor = null;
			FireToolDone(poppedTool);
			poppedTool.Deactivate();
			return poppedTool;
		}


		public void PushTool(ITool tool)
		{
			// A modal tool first pops every tool below it, with each popped tool firing
			// ToolDone.
			if (tool.Mode == ToolMode.Modal)
			{
				while (_toolStack.Count > 0)
					PopToolAndNotify();
			}
			// A non-modal tool is pushed over the current one; the tool is activated only after it
			// is on the stack.
			_toolStack.Push(tool);
			tool.Activate();
		}

		public ITool PopTool()
		{
			ITool poppedTool = null;
			if (_toolStack.Count > 0)
			{
				poppedTool = PopToolAndNotify();
			}
			// Popping the last tool, including the select tool, runs SelectCommand again, which
			// pushes a new SelectTool.
			if (_toolStack.Count == 0)
				EnterSelectMode();

			// Invalidating every view clears whatever the popped tool had drawn.
			Invalidate();
			return poppedTool;
		}

		void FireToolDone(ITool tool)
		{
			if (ToolDone != null)
			{
				ToolDone(this, new ToolDoneEventArgs(tool));
			}
		}

		void FireActiveViewChanged(IView oldActiveView, IView newActiveView)
		{
			if (ActiveViewChanged != null)
			{
				ActiveViewChanged(this, new ActiveViewChangedEventArgs(oldActiveView, newActiveView));
			}
		}


		void EnterSelectMode()
		{
			// SelectCommand must be registered. Its Execute creates a new SelectTool and pushes it
			// through PushTool.
			ICommand selectCommand = CommandRegistry.GetCommandByType(typeof(SelectCommand));
			selectCommand.IsPushed = true;
			selectCommand.Execute();
		}


		public ISelection Selection
		{
			get { return _selection; }
		}

		public ICommandRegistry CommandRegistry
		{
			get { return _commandRegistry; }
		}

		public IPointConstrainer PointConstrainer
		{
			get{ return _pointConstrainer;}
			set{ _pointConstrainer = value;}
		}

		public IMessageService MessageService
		{
			get { return _messageService; }
			set { _messageService = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public event ToolDoneEventHandler ToolDone;
		public event ActiveViewChangedEventHandler ActiveViewChanged;


		private IView _activeView;
		private IView[] _views;
		private ICompositeEntity _model;
		/// <summary>
		/// Holds ITool instances; the top of the stack is the active tool.
		/// </summary>
		private Stack _toolStack;
		private ISelection _selection;
		private ICommandRegistry _commandRegistry;
		private IPointConstrainer _pointConstrainer;
		private IMessageService _messageService;
		private string _name;

	}

}
