/*
 * Turns PropertiesField descriptions into SmartPropertyGrid properties and adapts them to each
 * field's settings. Each CreateProperty appends a managed property with an empty name and default
 * value under the given category, then picks a registered feel by name and, for some kinds, a
 * custom look. The looks read the field's HasMultipleValues on every draw, so a field holding
 * differing values shows an indeterminate checkbox or "***". The event overrides configure the
 * in-place control, supply list values, open dialogs and write typed text back. Action feels raise
 * PerformAction; the handlers invoke the delegate carried by the event and then refresh the grid
 * with PropertiesUpdateReason.Change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using VisualHint.SmartPropertyGrid;
using Fensarex.DialogsBase.Controls;
using PropInPlaceButton = VisualHint.SmartPropertyGrid.PropInPlaceButton;

namespace Fensarex.DialogsBase.PropertiesDialog
{
  public class TextFieldHandler : PropertiesFieldHandler
  {
    public override PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      // The "edit" feel gives a plain text box over a string value that starts empty.
      PropertyEnumerator prop = Grid.AppendManagedProperty(categoryEnum, Grid.GetNextPropertyId(), "", typeof(string), "", "");
      prop.Property.Feel = Grid.GetRegisteredFeel("edit");
      return prop;
    }
  }

  /// <summary>
  /// When the field holds several differing values, this look draws an indeterminate box instead of
  /// a checked or unchecked one.
  /// </summary>
  public class BoolPropertyLook : PropertyCheckboxLook
  {
    /// <summary>
    /// The field is kept rather than a snapshot of its state, so each draw sees the current
    /// HasMultipleValues.
    /// </summary>
    PropertiesField _field;
    public BoolPropertyLook(PropertiesField field) : base()
    {
      _field = field;
    }

    public override void OnDraw(Graphics graphics, Rectangle valueRect, Color textColor,
  PropertyEnumerator propEnum, string drawAnotherString, bool multipleTexts, PropertyValue.DrawValueIn drawValueIn)
    {
      if (_field.HasMultipleValues)
      {
        Rectangle cbRect = valueRect;

        // The box is indented by the text margin and lowered by half the vertical margin, rounded
        // up; a margin of 5 gives 5/2 + 5%2 = 2 + 1 = 3 pixels, then a fixed 13x13 size.
        cbRect.X += Value.Grid.GlobalTextMargin;
        cbRect.Y += Value.Grid.PropertyVerticalMargin / 2 + Value.Grid.PropertyVerticalMargin % 2;
        cbRect.Height = 13;
        cbRect.Width = 13;
        // The indeterminate box is drawn greyed when the property is disabled.
        propEnum.Property.ParentGrid.DrawManager.DrawCheckBoxIndeterminate(graphics, propEnum.Property.ParentGrid.InternalGrid, cbRect,                                                                     propEnum.Property.Enabled, drawValueIn);
      }
      else
      {
        base.OnDraw(graphics, valueRect, textColor, propEnum, drawAnotherString, multipleTexts, drawValueIn);
      }
    }

  }
  public class BoolFieldHandler : PropertiesFieldHandler
  {
    public override PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      // Both displayed forms of the bool values are empty, so no true/false text appears beside
      // the box.
      var str = new string[2] { "", "" };
      PropertyEnumerator prop = Grid.AppendManagedProperty(categoryEnum, Grid.GetNextPropertyId(), "", typeof(bool), false, "",
      new PropertyValueDisplayedAsAttribute(str));

      prop.Property.Feel = Grid.GetRegisteredFeel("checkbox");
      // The look needs the field itself to detect multiple values at draw time.
      prop.Property.Look = new BoolPropertyLook(field);
      return prop;

    }
  }

  /// <summary>
  /// Shows "***" for a field with differing values and the value's ordinary text otherwise.
  /// </summary>
  public class TypedFieldLook : PropertyLook
  {
    PropertiesField _field;
    public TypedFieldLook(PropertiesField field)
    {
      _field = field;
    }

    public override string DisplayString
    {
      get
      {
        if (_field.HasMultipleValues)
          return "***";
        bool bPassword;
        // The password flag this call reports is discarded.
        return Value.GetDisplayStringWithoutLook(out bPassword);

      }
    }

    /// <summary>
    /// The text starts one margin in and, when an image is shown, also past the image and a second
    /// margin; margin 3 with a 16-pixel image moves X by 3 + 16 + 3 = 22.
    /// </summary>
    public override Rectangle GetDisplayStringRect(Graphics graphics, Rectangle valueRect, Point point)
    {
      Rectangle rect = valueRect;
      rect.X += Value.Grid.GlobalTextMargin;
      if (Value.ImageSize.Width != 0)
        rect.X += (Value.ImageSize.Width + Value.Grid.GlobalTextMargin);

      return rect;
    }
  }


  public class NumberFieldHandler : PropertiesFieldHandler
  {
    public override PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      // The field must be a NumberField; any other type yields null here and reading Increment
      // then fails.
      NumberField nf = field as NumberField;
      PropertyEnumerator prop = Grid.AppendManagedProperty(categoryEnum, Grid.GetNextPropertyId(), "", typeof(double), 0.0, "");
      // A nonzero Increment selects an up-down spinner, while zero gives a plain edit box.
      if (nf.Increment != 0)
        prop.Property.Feel = Grid.GetRegisteredFeel("editupdown");
      else
        prop.Property.Feel = Grid.GetRegisteredFeel("edit");

      prop.Property.Value.Look = new TypedFieldLook(field);
      return prop;
    }

    /// <summary>
    /// The cast to PropInPlaceUpDown matches CreateProperty, which picks the up-down feel only for
    /// a nonzero Increment, and the same test guards it here.
    /// </summary>
    public override void OnInPlaceCtrlVisible(PropertiesField field, InPlaceCtrlVisibleEventArgs e)
    {
      NumberField nf = field as NumberField;

      if (nf.Increment != 0)
      {
        (e.InPlaceCtrl as PropInPlaceUpDown).Increment = (decimal)nf.Increment;
      }

    }

  }

  public class ListFieldHandler : PropertiesFieldHandler
  {
    public override PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      IListField fld = field as IListField;

      PropertyEnumerator prop = Grid.AppendManagedProperty(categoryEnum, Grid.GetNextPropertyId(), "", typeof(string), "", "");
      // Editable list fields let the user type a value as well as pick one; other list fields only
      // allow picking.
      string feelName = fld.Editable ? "editlist" : "list";
      prop.Property.Feel = Grid.GetRegisteredFeel(feelName);
      return prop;
    }

    /// <summary>
    /// After the base update, the cached displayed values are reset so the grid asks for them again
    /// through OnDisplayedValuesNeeded, picking up any change in the field's list.
    /// </summary>
    public override void UpdateProperty(PropertiesField field, PropertyEnumerator propEnum)
    {
      IListField lf = field as IListField;
      base.UpdateProperty(field, propEnum);
      propEnum.Property.Value.ResetDisplayedValues(VisualHint.SmartPropertyGrid.PropertyGrid.ResetDisplayedValuesTriggerMode.DisplayedValues);
      ImageList il = lf.ImageList;
      if (il != null)
      {
        propEnum.Property.Value.ImageList = il;
        // The image size is taken from the list so the value's images are drawn at the list's
        // size.
        propEnum.Property.Value.ImageSize = il.ImageSize;
      }
    }
    public override void OnDisplayedValuesNeeded(PropertiesField field, DisplayedValuesNeededEventArgs e)
    {
      IListField dlgField = field as IListField;

      // The values are copied into an array on each request, so the dropdown reflects the field's
      // current list.
      e.DisplayedValues = dlgField.GetValuesToDisplay().ToArray();
    }
  }

  public class EditableDialogFieldHandler : PropertiesFieldHandler
  {
    public override PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      PropertyEnumerator prop = Grid.AppendManagedProperty(categoryEnum, Grid.GetNextPropertyId(), "", typeof(string), "", "");
      // An editable dialog field gets a text box beside its button; otherwise only the button is
      // shown.
      string feelName = (field as IDialogField).Editable ? "editbutton" : "button";
      prop.Property.Feel = Grid.GetRegisteredFeel(feelName);
      return prop;
    }

    public override void OnPropertyChanged(PropertiesField field, PropertyEnumerator propEnum)
    {
      // Only editable fields accept typed text; the others change only through their dialog.
      if ((field as IDialogField).Editable)
        field.SetFromDisplayedValue(propEnum.Property.Value.GetValue());
    }

    public override void OnInPlaceCtrlVisible(PropertiesField field, InPlaceCtrlVisibleEventArgs e)
    {
      (e.InPlaceCtrl as PropInPlaceButton).ButtonText = "...";
    }

    /// <summary>
    /// The click invokes the field's Target delegate with this handler as sender.
    /// </summary>
    public override void OnPropertyButtonClicked(PropertiesField field, PropertyButtonClickedEventArgs e)
    {
      (field as IDialogField).Target(this, EventArgs.Empty);
    }
  }

  public class ActionFieldHandler : PropertiesFieldHandler
  {

    public override PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      PropertyEnumerator prop = Grid.AppendManagedProperty(categoryEnum, Grid.GetNextPropertyId(), "", typeof(string),
        string.Empty, string.Empty);
      prop.Property.Feel = Grid.GetRegisteredFeel("fensarexAction");
      // The cast gives null if the registered feel is not a PropertyActionFeel, and
      // SubscribeIfNeeded then does nothing.
      PropertyActionFeel feel = prop.Property.Feel as PropertyActionFeel;
      prop.Property.Look = new TypedFieldLook(field);
      SubscribeIfNeeded(feel);
      return prop;
    }

    /// <summary>
    /// The IsSubscribed check keeps a feel that already reports a listener from receiving another
    /// copy of the handler.
    /// </summary>
    protected void SubscribeIfNeeded(PropertyActionFeel feel)
    {
      if (feel != null && !feel.IsSubscribed)
      {
        feel.PerformAction += HandlePerformAction;
      }
    }
    void HandlePerformAction(object sender, EventArgs e)
    {
      // The event must be PropertyEditFeelEventArgs with a non-null Tag; the Tag is searched by
      // reflection for a property named "EventHandler".
      var eProperty = (e as PropertyEditFeelEventArgs).Tag.GetType().GetProperty("EventHandler");
      if (eProperty != null)
      {
        EventHandler function = (EventHandler)eProperty.GetValue((e as PropertyEditFeelEventArgs).Tag, null);
        if (function != null)
        {
          // The delegate receives this handler as sender and the original event arguments.
          function(this, e);
        }
      }
      // The grid is refreshed even when no delegate ran, so any effect of the action is shown.
      Grid.UpdatePropertyGrid(PropertiesUpdateReason.Change);
    }


  }

  public class TextWithFavoritesFieldHandler : PropertiesFieldHandler
  {

    public override PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      PropertyEnumerator prop = Grid.AppendManagedProperty(categoryEnum, Grid.GetNextPropertyId(), "", typeof(string),
        "", "");
      prop.Property.Feel = Grid.GetRegisteredFeel("fensarexTextWithFavorites");
      return prop;
    }
  }


  public class TextWithFavoritesAndActionsFieldHandler : TypedFieldWithFavoritesAndActionsHandler<string>
  {
    public override PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      PropertyEnumerator prop = Grid.AppendManagedProperty(categoryEnum, Grid.GetNextPropertyId(), "", typeof(string),
        "", "");
      // Only a TextWithFavoritesAndActionsField whose Password is set is treated as a password;
      // every other field type gets the plain text feel.
      bool isPassword = ((field is TextWithFavoritesAndActionsField)
                                && (field as TextWithFavoritesAndActionsField).Password);
      if (isPassword)
      {
        prop.Property.Feel = Grid.GetRegisteredFeel("fensarexPasswordTextWithFavoritesAndActions");
      }
      else
      {

        prop.Property.Feel = Grid.GetRegisteredFeel("fensarexTextWithFavoritesAndActions");
      }
      PropertyTypedWithFavoritesAndActionsFeel twfa = prop.Property.Feel as PropertyTypedWithFavoritesAndActionsFeel;
      if (twfa != null && !twfa.IsSubscribed)
      {
        twfa.PerformAction += HandlePerformAction;
      }
      // The password look masks the value, whereas TypedFieldLook shows the text or "***" for
      // differing values.
      if (isPassword)
      {
        prop.Property.Look = new PropertyPasswordLook();
      }
      else
      {
        prop.Property.Look = new TypedFieldLook(field);
      }
      return prop;
    }

    /// <summary>
    /// ActionDelegate is matched by its exact type: an Action is called with no arguments, an
    /// EventHandler is called with the Tag as sender, and any other delegate is skipped, although
    /// the grid is still refreshed.
    /// </summary>
    private void HandlePerformAction(object sender, PerformActionEventArgs e)
    {
      if (e.ActionDelegate != null && e.ActionDelegate.GetType() == typeof(System.Action))
      {

        (e.ActionDelegate as System.Action)?.Invoke();
      }
      else if (e.ActionDelegate != null && e.ActionDelegate.GetType() == typeof(EventHandler))
      {
        (e.ActionDelegate as EventHandler)?.Invoke(e.Tag, EventArgs.Empty);
      }
      Grid.UpdatePropertyGrid(PropertiesUpdateReason.Change);
    }

    /// <summary>
    /// This override only forwards to the base handler.
    /// </summary>
    public override void OnPropertyChanged(PropertiesField field, PropertyEnumerator propEnum)
    {
      base.OnPropertyChanged(field, propEnum);
    }


  }

  public class NumberWithFavoritesAndActionsFieldHandler : TypedFieldWithFavoritesAndActionsHandler<double>
  {
    /// <summary>
    /// The numeric variant stores a double starting at 0.0 and uses its own registered feel.
    /// </summary>
    public override PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      PropertyEnumerator prop = Grid.AppendManagedProperty(categoryEnum, Grid.GetNextPropertyId(), "", typeof(double),
         0.0, "");

      prop.Property.Feel = Grid.GetRegisteredFeel("fensarexNumberWithFavoritesAndActions");

      PropertyTypedWithFavoritesAndActionsFeel twfa = prop.Property.Feel as PropertyTypedWithFavoritesAndActionsFeel;
      // This applies the same guard against attaching the handler twice to one feel.
      if (twfa != null && !twfa.IsSubscribed)
      {
        twfa.PerformAction += HandlePerformAction;
      }
      prop.Property.Look = new TypedFieldLook(field);
      return prop;
    }

    /// <summary>
    /// The dispatch is the same as in the text variant: Action or EventHandler by exact type,
    /// followed by a grid refresh.
    /// </summary>
    private void HandlePerformAction(object sender, PerformActionEventArgs e)
    {
      if (e.ActionDelegate != null && e.ActionDelegate.GetType() == typeof(System.Action))
      {
        (e.ActionDelegate as System.Action)?.Invoke();
      }
      else if (e.ActionDelegate != null && e.ActionDelegate.GetType() == typeof(EventHandler))
      {
        (e.ActionDelegate as EventHandler)?.Invoke(e.Tag, EventArgs.Empty);
      }
      Grid.UpdatePropertyGrid(PropertiesUpdateReason.Change);
    }

    public override void OnPropertyChanged(PropertiesField field, PropertyEnumerator propEnum)
    {
      base.OnPropertyChanged(field, propEnum);
    }
  }

  /// <summary>
  /// The shared base creates a string property with the text-with-favorites-and-actions feel;
  /// derived handlers replace CreateProperty with their own value type and feel.
  /// </summary>
  public class TypedFieldWithFavoritesAndActionsHandler<T> : PropertiesFieldHandler
  {
    public override PropertyEnumerator CreateProperty(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      PropertyEnumerator prop = Grid.AppendManagedProperty(categoryEnum, Grid.GetNextPropertyId(), "", typeof(string),
        "", "");
      prop.Property.Feel = Grid.GetRegisteredFeel("fensarexTextWithFavoritesAndActions");

      PropertyTypedWithFavoritesAndActionsFeel twfa = prop.Property.Feel as PropertyTypedWithFavoritesAndActionsFeel;
      if (twfa != null && !twfa.IsSubscribed)
      {
        twfa.PerformAction += HandlePerformAction;
      }
      prop.Property.Look = new TypedFieldLook(field);
      return prop;
    }

    /// <summary>
    /// Because it is private, only this class's CreateProperty attaches this handler, and derived
    /// classes attach their own copies.
    /// </summary>
    private void HandlePerformAction(object sender, PerformActionEventArgs e)
    {
      if (e.ActionDelegate != null && e.ActionDelegate.GetType() == typeof(System.Action))
      {
        (e.ActionDelegate as System.Action)?.Invoke();
      }
      else if (e.ActionDelegate != null && e.ActionDelegate.GetType() == typeof(EventHandler))
      {
        (e.ActionDelegate as EventHandler)?.Invoke(e.Tag, EventArgs.Empty);
      }
      Grid.UpdatePropertyGrid(PropertiesUpdateReason.Change);
    }

    /// <summary>
    /// This override only forwards to PropertiesFieldHandler.
    /// </summary>
    public override void OnPropertyChanged(PropertiesField field, PropertyEnumerator propEnum)
    {
      base.OnPropertyChanged(field, propEnum);
    }
  }
}
