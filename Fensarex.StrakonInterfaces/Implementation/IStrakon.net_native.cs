/*
 * Implements a group of Strakon methods as thin wrappers: each one converts managed arguments into
 * ArrayFromC buffers or shared pointers, calls the matching Strakon_ entry point, and converts any
 * result back. Strings and arrays go in through ArrayFromCSpecialization.ReadFrom. A buffer that
 * only carries input is disposed right after the call. A buffer that carries a result is never
 * disposed here; it is passed to a DataAs conversion with true instead. Dialog-configuration
 * objects travel as shared pointers: a caller's object is passed through its SharedPtr, and a null
 * argument is replaced by a temporary empty pointer that is later either wrapped in a new object
 * or destroyed. No state is kept between calls, so the methods can be called in any order.
 */
namespace Fensarex.StrakonInterfaces.Implementation
{
    using Fensarex.StrakonInterfaces.Core;

    public partial class Strakon
    {
        /// <summary>
        /// selected goes by reference straight to the entry point, so the call can both read it and
        /// change it. name is output only: the caller's old value is never sent, and the buffer
        /// starts empty and is filled by the call.
        /// </summary>
        public virtual void ShowPreStressDialog(ref int selected, out string name)
        {
            ArrayFromC arrayFromC_name = new ArrayFromC(0);
            Strakon_showPreStressDialog(ref selected, ref arrayFromC_name);
            // This buffer is passed to DataAsString with true and is not disposed here, unlike the
            // input-only buffers in the methods below. Keep that distinction if more output
            // buffers are added.
            name = ArrayFromCSpecialization.DataAsString(arrayFromC_name, true);
        }

        /// <summary>
        /// Returns its result the same way as ShowPreStressDialog. Here selected goes by value, so
        /// the caller's index can never change.
        /// </summary>
        public virtual void GetPreStress(int selected, out string name)
        {
            ArrayFromC arrayFromC_name = new ArrayFromC(0);
            Strakon_getPreStress(selected, ref arrayFromC_name);
            name = ArrayFromCSpecialization.DataAsString(arrayFromC_name, true);
        }

        /// <summary>
        /// Both output buffers are converted whatever the call returns. names and ids are therefore
        /// assigned on every path, and the bool is passed through unchanged. A caller must check
        /// the flag rather than the array contents to learn the outcome.
        /// </summary>
        public virtual bool GetPreStressList(out string[] names, out int[] ids)
        {
            ArrayFromC arrayFromC_names = new ArrayFromC(0);
            ArrayFromC arrayFromC_ids = new ArrayFromC(0);
            bool retVal = Strakon_getPreStressList(ref arrayFromC_names, ref arrayFromC_ids);
            // names is converted before ids. Both buffers come from the same call, so the order of
            // these two lines has no effect on either result.
            names = ArrayFromCSpecialization.DataAsArrayString(arrayFromC_names, true);
            ids = ArrayFromCSpecialization.DataAsArrayInt(arrayFromC_ids, true);
            return retVal;
        }

        /// <summary>
        /// Despite the Get prefix, name is input only. It is copied into a buffer, sent with
        /// elementType, and the buffer is disposed without being read back, so nothing returns to
        /// the caller through this method.
        /// </summary>
        public virtual void GetPrefabSettings(int elementType, string name)
        {
            ArrayFromC arrayFromC_name = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_name, name);
            Strakon_getPrefabSettings(elementType, ref arrayFromC_name);
            // Dispose comes only after the call returns; disposing earlier would release the
            // buffer while the entry point may still be using it.
            arrayFromC_name.Dispose();
        }

        /// <summary>
        /// Marshals its arguments exactly as GetPrefabSettings does: one input-only buffer built
        /// from name, disposed after the call, and no result.
        /// </summary>
        public virtual void SetPrefabSettings(int elementType, string name)
        {
            ArrayFromC arrayFromC_name = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_name, name);
            Strakon_setPrefabSettings(elementType, ref arrayFromC_name);
            arrayFromC_name.Dispose();
        }

        /// <summary>
        /// layoutName goes both ways: its current value is copied in, and afterwards the caller's
        /// variable is replaced by the buffer contents. entryName carries input only, so it is
        /// disposed instead of converted.
        /// </summary>
        public virtual void GetExcelfeedLayout(string entryName, ref string layoutName)
        {
            ArrayFromC arrayFromC_entryName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_entryName, entryName);
            ArrayFromC arrayFromC_layoutName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_layoutName, layoutName);
            Strakon_getExcelfeedLayout(ref arrayFromC_entryName, ref arrayFromC_layoutName);
            // The disposal of entryName can come before or after the conversion of layoutName,
            // because the two are separate buffers.
            arrayFromC_entryName.Dispose();
            layoutName = ArrayFromCSpecialization.DataAsString(arrayFromC_layoutName, true);
        }

        /// <summary>
        /// Marshals its arguments as GetExcelfeedLayout does and also returns the entry point's
        /// bool. layoutName is overwritten from the buffer whether the call returns true or false.
        /// </summary>
        public virtual bool SelectExcelfeedLayout(string entryName, ref string layoutName)
        {
            ArrayFromC arrayFromC_entryName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_entryName, entryName);
            ArrayFromC arrayFromC_layoutName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_layoutName, layoutName);
            bool retVal = Strakon_selectExcelfeedLayout(ref arrayFromC_entryName, ref arrayFromC_layoutName);
            arrayFromC_entryName.Dispose();
            // The conversion comes before the return, so the caller's layoutName is updated even
            // when retVal is false.
            layoutName = ArrayFromCSpecialization.DataAsString(arrayFromC_layoutName, true);
            return retVal;
        }

        /// <summary>
        /// The value returned for fieldNumber is passed straight into a new IntegerBox. Each call
        /// builds a fresh wrapper, so two calls for the same field give two distinct managed
        /// objects.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.IntegerBox GetMaskIntegerBoxData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.IntegerBox(Strakon_getMaskIntegerBoxData(fieldNumber));
        }

        /// <summary>
        /// Works like GetMaskIntegerBoxData, for a FloatBox.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.FloatBox GetMaskFloatBoxData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.FloatBox(Strakon_getMaskFloatBoxData(fieldNumber));
        }

        /// <summary>
        /// Builds a new Label around whatever the entry point returns for fieldNumber.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.Label GetMaskLabelData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.Label(Strakon_getMaskLabelData(fieldNumber));
        }

        /// <summary>
        /// Like the getters above, this wraps the returned value in a RadioButton without
        /// inspecting it.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.RadioButton GetMaskRadioButtonData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.RadioButton(Strakon_getMaskRadioButtonData(fieldNumber));
        }

        /// <summary>
        /// Works like the getters above, for a CheckBox.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.CheckBox GetMaskCheckBoxData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.CheckBox(Strakon_getMaskCheckBoxData(fieldNumber));
        }

        /// <summary>
        /// Builds a Mask the same way. fieldNumber is forwarded unchanged, as in every GetMask
        /// method here.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.Mask GetMaskMaskData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.Mask(Strakon_getMaskMaskData(fieldNumber));
        }

        /// <summary>
        /// Builds an ImageButton around the value returned for fieldNumber.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.ImageButton GetMaskImageButtonData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.ImageButton(Strakon_getMaskImageButtonData(fieldNumber));
        }

        /// <summary>
        /// Builds a Border around the value returned for fieldNumber.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.Border GetMaskBorderData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.Border(Strakon_getMaskBorderData(fieldNumber));
        }

        /// <summary>
        /// Builds a Button the same way.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.Button GetMaskButtonData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.Button(Strakon_getMaskButtonData(fieldNumber));
        }

        /// <summary>
        /// Builds an InputList around the value returned for fieldNumber.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.InputList GetMaskInputListData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.InputList(Strakon_getMaskInputListData(fieldNumber));
        }

        /// <summary>
        /// Builds an ImageWindow around the value returned for fieldNumber.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.ImageWindow GetMaskImageWindowData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.ImageWindow(Strakon_getMaskImageWindowData(fieldNumber));
        }

        /// <summary>
        /// Builds a Buttonblock; the entry point name uses ButtonBlock while the type is spelled
        /// Buttonblock.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock GetMaskButtonBlockData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock(Strakon_getMaskButtonBlockData(fieldNumber));
        }

        /// <summary>
        /// Builds a Scrollbar; the method name uses ScrollBar while the type is spelled Scrollbar.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar GetMaskScrollBarData(int fieldNumber)
        {
            return new Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar(Strakon_getMaskScrollBarData(fieldNumber));
        }

        /// <summary>
        /// Works in two modes. With a non-null iBox, its SharedPtr is passed, the local pointer
        /// stays Zero, and nothing is created or destroyed afterwards. With null, a non-owned empty
        /// shared pointer is created and passed in. After the call it is either wrapped in a new
        /// IntegerBox and assigned to iBox, if the call made it non-empty, or destroyed, if it
        /// stayed empty. Example: iBox null and the pointer left empty means iBox stays null and
        /// the temporary pointer is released.
        /// </summary>
        public virtual void SetMaskIntegerBoxData(ref Fensarex.StrakonInterfaces.DialogConfiguration.IntegerBox iBox, int fieldNumber)
        {
            // Zero means the caller supplied an object. The else-if further down relies on this to
            // skip DestroySharedPtr for caller-owned pointers.
            System.IntPtr iBox_sharedPtr = (iBox == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.IntegerBox.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            // The same null test picks which pointer is passed, so the temporary pointer is used
            // only when it was actually created.
            Strakon_setMaskIntegerBoxData((iBox == null) ? iBox_sharedPtr : iBox.SharedPtr, fieldNumber);
            // The new wrapper takes over the pointer here, which is why this branch does not
            // destroy it.
            if ((iBox == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.IntegerBox.IsEmptySharedPtr(iBox_sharedPtr))
            {
                iBox = new Fensarex.StrakonInterfaces.DialogConfiguration.IntegerBox(iBox_sharedPtr);
            }
            else if (iBox_sharedPtr != System.IntPtr.Zero)
            {
                // Reached only when iBox was null and the pointer stayed empty. Without this step,
                // each such call would leave a created pointer unreleased.
                Fensarex.StrakonInterfaces.DialogConfiguration.IntegerBox.DestroySharedPtr(iBox_sharedPtr);
            }
        }

        /// <summary>
        /// Uses the same null/empty handling as SetMaskIntegerBoxData, for a FloatBox. A caller's
        /// fBox is passed as is, and a null fBox may come back as a new object.
        /// </summary>
        public virtual void SetMaskFloatBoxData(ref Fensarex.StrakonInterfaces.DialogConfiguration.FloatBox fBox, int fieldNumber)
        {
            System.IntPtr fBox_sharedPtr = (fBox == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.FloatBox.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskFloatBoxData((fBox == null) ? fBox_sharedPtr : fBox.SharedPtr, fieldNumber);
            if ((fBox == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.FloatBox.IsEmptySharedPtr(fBox_sharedPtr))
            {
                // Wrapping takes over the temporary pointer, so it must not also be destroyed.
                fBox = new Fensarex.StrakonInterfaces.DialogConfiguration.FloatBox(fBox_sharedPtr);
            }
            else if (fBox_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.FloatBox.DestroySharedPtr(fBox_sharedPtr);
            }
        }

        /// <summary>
        /// Handles a Label with the same two modes: a caller-owned pointer is passed through, or a
        /// temporary one is wrapped or destroyed.
        /// </summary>
        public virtual void SetMaskLabelData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Label label, int fieldNumber)
        {
            System.IntPtr label_sharedPtr = (label == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.Label.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskLabelData((label == null) ? label_sharedPtr : label.SharedPtr, fieldNumber);
            if ((label == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.Label.IsEmptySharedPtr(label_sharedPtr))
            {
                label = new Fensarex.StrakonInterfaces.DialogConfiguration.Label(label_sharedPtr);
            }
            else if (label_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.Label.DestroySharedPtr(label_sharedPtr);
            }
        }

        /// <summary>
        /// Handles a RadioButton the same way; rButton is reassigned only when it was null and the
        /// pointer came back non-empty.
        /// </summary>
        public virtual void SetMaskRadioButtonData(ref Fensarex.StrakonInterfaces.DialogConfiguration.RadioButton rButton, int fieldNumber)
        {
            System.IntPtr rButton_sharedPtr = (rButton == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.RadioButton.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskRadioButtonData((rButton == null) ? rButton_sharedPtr : rButton.SharedPtr, fieldNumber);
            if ((rButton == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.RadioButton.IsEmptySharedPtr(rButton_sharedPtr))
            {
                rButton = new Fensarex.StrakonInterfaces.DialogConfiguration.RadioButton(rButton_sharedPtr);
            }
            else if (rButton_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.RadioButton.DestroySharedPtr(rButton_sharedPtr);
            }
        }

        /// <summary>
        /// Handles a CheckBox the same way.
        /// </summary>
        public virtual void SetMaskCheckBoxData(ref Fensarex.StrakonInterfaces.DialogConfiguration.CheckBox cBox, int fieldNumber)
        {
            System.IntPtr cBox_sharedPtr = (cBox == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.CheckBox.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskCheckBoxData((cBox == null) ? cBox_sharedPtr : cBox.SharedPtr, fieldNumber);
            if ((cBox == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.CheckBox.IsEmptySharedPtr(cBox_sharedPtr))
            {
                cBox = new Fensarex.StrakonInterfaces.DialogConfiguration.CheckBox(cBox_sharedPtr);
            }
            else if (cBox_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.CheckBox.DestroySharedPtr(cBox_sharedPtr);
            }
        }

        /// <summary>
        /// Handles a Mask the same way. A non-null mask is never replaced, only passed by its
        /// SharedPtr.
        /// </summary>
        public virtual void SetMaskMaskData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Mask mask, int fieldNumber)
        {
            System.IntPtr mask_sharedPtr = (mask == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.Mask.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskMaskData((mask == null) ? mask_sharedPtr : mask.SharedPtr, fieldNumber);
            if ((mask == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.Mask.IsEmptySharedPtr(mask_sharedPtr))
            {
                mask = new Fensarex.StrakonInterfaces.DialogConfiguration.Mask(mask_sharedPtr);
            }
            else if (mask_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.Mask.DestroySharedPtr(mask_sharedPtr);
            }
        }

        /// <summary>
        /// Handles an ImageButton the same way.
        /// </summary>
        public virtual void SetMaskImageButtonData(ref Fensarex.StrakonInterfaces.DialogConfiguration.ImageButton iButton, int fieldNumber)
        {
            System.IntPtr iButton_sharedPtr = (iButton == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.ImageButton.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskImageButtonData((iButton == null) ? iButton_sharedPtr : iButton.SharedPtr, fieldNumber);
            if ((iButton == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.ImageButton.IsEmptySharedPtr(iButton_sharedPtr))
            {
                iButton = new Fensarex.StrakonInterfaces.DialogConfiguration.ImageButton(iButton_sharedPtr);
            }
            else if (iButton_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.ImageButton.DestroySharedPtr(iButton_sharedPtr);
            }
        }

        /// <summary>
        /// Handles a Border the same way.
        /// </summary>
        public virtual void SetMaskBorderData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Border border, int fieldNumber)
        {
            System.IntPtr border_sharedPtr = (border == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.Border.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskBorderData((border == null) ? border_sharedPtr : border.SharedPtr, fieldNumber);
            if ((border == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.Border.IsEmptySharedPtr(border_sharedPtr))
            {
                border = new Fensarex.StrakonInterfaces.DialogConfiguration.Border(border_sharedPtr);
            }
            else if (border_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.Border.DestroySharedPtr(border_sharedPtr);
            }
        }

        /// <summary>
        /// Handles a Button the same way.
        /// </summary>
        public virtual void SetMaskButtonData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Button button, int fieldNumber)
        {
            System.IntPtr button_sharedPtr = (button == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.Button.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskButtonData((button == null) ? button_sharedPtr : button.SharedPtr, fieldNumber);
            if ((button == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.Button.IsEmptySharedPtr(button_sharedPtr))
            {
                button = new Fensarex.StrakonInterfaces.DialogConfiguration.Button(button_sharedPtr);
            }
            else if (button_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.Button.DestroySharedPtr(button_sharedPtr);
            }
        }

        /// <summary>
        /// Handles an InputList the same way.
        /// </summary>
        public virtual void SetMaskInputListData(ref Fensarex.StrakonInterfaces.DialogConfiguration.InputList list, int fieldNumber)
        {
            System.IntPtr list_sharedPtr = (list == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.InputList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskInputListData((list == null) ? list_sharedPtr : list.SharedPtr, fieldNumber);
            if ((list == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.InputList.IsEmptySharedPtr(list_sharedPtr))
            {
                list = new Fensarex.StrakonInterfaces.DialogConfiguration.InputList(list_sharedPtr);
            }
            else if (list_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.InputList.DestroySharedPtr(list_sharedPtr);
            }
        }

        /// <summary>
        /// Handles an ImageWindow the same way.
        /// </summary>
        public virtual void SetMaskImageWindowData(ref Fensarex.StrakonInterfaces.DialogConfiguration.ImageWindow iwin, int fieldNumber)
        {
            System.IntPtr iwin_sharedPtr = (iwin == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.ImageWindow.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskImageWindowData((iwin == null) ? iwin_sharedPtr : iwin.SharedPtr, fieldNumber);
            if ((iwin == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.ImageWindow.IsEmptySharedPtr(iwin_sharedPtr))
            {
                iwin = new Fensarex.StrakonInterfaces.DialogConfiguration.ImageWindow(iwin_sharedPtr);
            }
            else if (iwin_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.ImageWindow.DestroySharedPtr(iwin_sharedPtr);
            }
        }

        /// <summary>
        /// Handles a Buttonblock the same way.
        /// </summary>
        public virtual void SetMaskButtonBlockData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock bblock, int fieldNumber)
        {
            System.IntPtr bblock_sharedPtr = (bblock == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskButtonBlockData((bblock == null) ? bblock_sharedPtr : bblock.SharedPtr, fieldNumber);
            if ((bblock == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock.IsEmptySharedPtr(bblock_sharedPtr))
            {
                bblock = new Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock(bblock_sharedPtr);
            }
            else if (bblock_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock.DestroySharedPtr(bblock_sharedPtr);
            }
        }

        /// <summary>
        /// Handles a Scrollbar the same way. In this last setter, too, the temporary pointer is
        /// either wrapped or destroyed, never both.
        /// </summary>
        public virtual void SetMaskScrollBarData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar sbar, int fieldNumber)
        {
            System.IntPtr sbar_sharedPtr = (sbar == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_setMaskScrollBarData((sbar == null) ? sbar_sharedPtr : sbar.SharedPtr, fieldNumber);
            if ((sbar == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar.IsEmptySharedPtr(sbar_sharedPtr))
            {
                sbar = new Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar(sbar_sharedPtr);
            }
            else if (sbar_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar.DestroySharedPtr(sbar_sharedPtr);
            }
        }

        /// <summary>
        /// Uses the setters' shared-pointer handling and also returns the entry point's bool. The
        /// return inside the first branch gives the same retVal as the final return, so the result
        /// is the same on every path. A null elementData becomes a new object whenever the pointer
        /// came back non-empty, whatever retVal is.
        /// </summary>
        public virtual bool GetElementDataWithIdent(ref Fensarex.StrakonInterfaces.DialogConfiguration.ElementData elementData)
        {
            System.IntPtr elementData_sharedPtr = (elementData == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.ElementData.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            bool retVal = Strakon_getElementDataWithIdent((elementData == null) ? elementData_sharedPtr : elementData.SharedPtr);
            if ((elementData == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.ElementData.IsEmptySharedPtr(elementData_sharedPtr))
            {
                // The wrapper takes over the pointer; returning here skips the destroy branch, as
                // falling through would do anyway.
                elementData = new Fensarex.StrakonInterfaces.DialogConfiguration.ElementData(elementData_sharedPtr);
                return retVal;
            }
            else if (elementData_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.ElementData.DestroySharedPtr(elementData_sharedPtr);
            }
            return retVal;
        }

        /// <summary>
        /// Works like GetElementDataWithIdent, for TextData: a bool result, and a new object only
        /// for a null argument whose pointer came back non-empty.
        /// </summary>
        public virtual bool GetTextDataWithIdent(ref Fensarex.StrakonInterfaces.DialogConfiguration.TextData textData)
        {
            System.IntPtr textData_sharedPtr = (textData == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.TextData.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            bool retVal = Strakon_getTextDataWithIdent((textData == null) ? textData_sharedPtr : textData.SharedPtr);
            if ((textData == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.TextData.IsEmptySharedPtr(textData_sharedPtr))
            {
                textData = new Fensarex.StrakonInterfaces.DialogConfiguration.TextData(textData_sharedPtr);
                return retVal;
            }
            else if (textData_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.TextData.DestroySharedPtr(textData_sharedPtr);
            }
            return retVal;
        }

        /// <summary>
        /// Output only: the buffer starts empty, the call fills it, and it is converted into a
        /// string array.
        /// </summary>
        public virtual void GetBookNames(out string[] entryNames)
        {
            ArrayFromC arrayFromC_entryNames = new ArrayFromC(0);
            Strakon_getBookNames(ref arrayFromC_entryNames);
            entryNames = ArrayFromCSpecialization.DataAsArrayString(arrayFromC_entryNames, true);
        }

        /// <summary>
        /// Unlike most wrappers here, the output buffer comes before bookNumber in the call's
        /// arguments. Keep that order if the call is edited.
        /// </summary>
        public virtual string GetBookDescription(int bookNumber)
        {
            ArrayFromC arrayFromC_entryName = new ArrayFromC(0);
            Strakon_getBookDescription(ref arrayFromC_entryName, bookNumber);
            return ArrayFromCSpecialization.DataAsString(arrayFromC_entryName, true);
        }

        /// <summary>
        /// Only forwards bookNumber; there is no result and there are no buffers to manage.
        /// </summary>
        public virtual void ShowCustomTextsDialog(int bookNumber)
        {
            Strakon_showCustomTextsDialog(bookNumber);
        }

        /// <summary>
        /// key is input only and is disposed right after the call. text is output only, starts
        /// empty, and becomes the returned string.
        /// </summary>
        public virtual string GetCustomText(int bookNumber, string key)
        {
            ArrayFromC arrayfromc_text = new ArrayFromC(0);
            ArrayFromC arrayfromc_key = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayfromc_key, key);
            // The argument order is text buffer, then bookNumber, then key buffer, so the output
            // comes first.
            Strakon_getCustomText(ref arrayfromc_text, bookNumber, ref arrayfromc_key);
            arrayfromc_key.Dispose();
            return ArrayFromCSpecialization.DataAsString(arrayfromc_text, true);
        }

        /// <summary>
        /// Both inputs are copied into buffers and both are disposed after the call, because the
        /// result comes back as the double return value. The caller's lengths array is never
        /// updated.
        /// </summary>
        public virtual double GetTotalBendingShapeLength(string bendingShape, double[] lengths)
        {
            ArrayFromC arrayfromc_bendingShape = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayfromc_bendingShape, bendingShape);
            ArrayFromC arrayfromc_lengths = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayfromc_lengths, lengths);
            double retVal = Strakon_getTotalBendingShapeLength(ref arrayfromc_bendingShape, ref arrayfromc_lengths);
            // Both disposals come after retVal is stored, so freeing the buffers cannot affect the
            // returned length.
            arrayfromc_bendingShape.Dispose();
            arrayfromc_lengths.Dispose();
            return retVal;
        }

        /// <summary>
        /// Pass-through with no arguments and no result.
        /// </summary>
        public virtual void ShowPrefabItemGroupsDialog()
        {
            Strakon_showPrefabItemGroupsDialog();
        }

        /// <summary>
        /// Pass-through with no arguments and no result.
        /// </summary>
        public virtual void ShowPrefabItemGroupNamesDialog()
        {
            Strakon_showPrefabItemGroupNamesDialog();
        }

        /// <summary>
        /// Fills two output buffers in one call and converts both. Unlike GetPreStressList, no flag
        /// is returned, so the arrays are the only result.
        /// </summary>
        public virtual void GetPrefabItemGroupNames(out string[] names, out string[] descriptions)
        {
            ArrayFromC arrayFromC_names = new ArrayFromC(0);
            ArrayFromC arrayFromC_descriptions = new ArrayFromC(0);
            Strakon_getPrefabItemGroupNames(ref arrayFromC_names, ref arrayFromC_descriptions);
            names = ArrayFromCSpecialization.DataAsArrayString(arrayFromC_names, true);
            descriptions = ArrayFromCSpecialization.DataAsArrayString(arrayFromC_descriptions, true);
        }

        /// <summary>
        /// Output only: the buffer starts empty and is converted into the returned string.
        /// </summary>
        public virtual string GetPrefabItemGroupName()
        {
            ArrayFromC arrayFromC_name = new ArrayFromC(0);
            Strakon_getPrefabItemGroupName(ref arrayFromC_name);
            return ArrayFromCSpecialization.DataAsString(arrayFromC_name, true);
        }

        /// <summary>
        /// Pass-through with no arguments or result; any cached state it affects is held behind the
        /// entry point.
        /// </summary>
        public virtual void InvalidatePenCache()
        {
            Strakon_invalidatePenCache();
        }

        /// <summary>
        /// craneName goes both ways: its value is sent in and afterwards replaced by the buffer
        /// contents. The caller's variable is reassigned on every call, even if the text is
        /// unchanged.
        /// </summary>
        public virtual void ShowCraneAdminDialog(ref string craneName)
        {
            ArrayFromC arrayFromC_craneName = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_craneName, craneName);
            Strakon_showCraneAdminDialog(ref arrayFromC_craneName);
            craneName = ArrayFromCSpecialization.DataAsString(arrayFromC_craneName, true);
        }

        /// <summary>
        /// Combines both ways of passing data. fileLocation goes in through a buffer that is
        /// disposed after the call, and differenceTable follows the setters' shared-pointer
        /// handling. The bool comes from the entry point and is returned after the pointer has been
        /// handled.
        /// </summary>
        public virtual bool GetMeshDifferenceTable(string fileLocation, ref Fensarex.StrakonInterfaces.DialogConfiguration.Table differenceTable)
        {
            ArrayFromC arrayFromC_fileLocation = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_fileLocation, fileLocation);
            System.IntPtr differenceTable_sharedPtr = (differenceTable == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.Table.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            bool retVal = Strakon_getMeshDifferenceTable(ref arrayFromC_fileLocation, (differenceTable == null) ? differenceTable_sharedPtr : differenceTable.SharedPtr);
            // Disposed before the pointer is checked; the buffer and the pointer do not depend on
            // each other.
            arrayFromC_fileLocation.Dispose();
            if ((differenceTable == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.Table.IsEmptySharedPtr(differenceTable_sharedPtr))
            {
                // A null differenceTable gets a new Table only when the call left the pointer
                // non-empty; retVal plays no part in that choice.
                differenceTable = new Fensarex.StrakonInterfaces.DialogConfiguration.Table(differenceTable_sharedPtr);
            }
            else if (differenceTable_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.Table.DestroySharedPtr(differenceTable_sharedPtr);
            }
            return retVal;
        }

        /// <summary>
        /// Works like GetElementDataWithIdent, for GeneralDimensionData, with the same result on
        /// every return path.
        /// </summary>
        public virtual bool GetDimensionDataWithIdent(ref Fensarex.StrakonInterfaces.DialogConfiguration.GeneralDimensionData generalDimensionData)
        {
            System.IntPtr generalDimensionData_sharedPtr = (generalDimensionData == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.GeneralDimensionData.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            bool retVal = Strakon_getDimensionDataWithIdent((generalDimensionData == null) ? generalDimensionData_sharedPtr : generalDimensionData.SharedPtr);
            if ((generalDimensionData == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.GeneralDimensionData.IsEmptySharedPtr(generalDimensionData_sharedPtr))
            {
                generalDimensionData = new Fensarex.StrakonInterfaces.DialogConfiguration.GeneralDimensionData(generalDimensionData_sharedPtr);
                return retVal;
            }
            else if (generalDimensionData_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.GeneralDimensionData.DestroySharedPtr(generalDimensionData_sharedPtr);
            }
            return retVal;
        }

        /// <summary>
        /// Uses the shared-pointer handling without a bool, so a caller passing null learns whether
        /// data was produced only by whether data is still null afterwards.
        /// </summary>
        public virtual void GetStraightDimensionData(ref Fensarex.StrakonInterfaces.DialogConfiguration.StraightDimensionData data)
        {
            System.IntPtr data_sharedPtr = (data == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.StraightDimensionData.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_getStraightDimensionData((data == null) ? data_sharedPtr : data.SharedPtr);
            if ((data == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.StraightDimensionData.IsEmptySharedPtr(data_sharedPtr))
            {
                data = new Fensarex.StrakonInterfaces.DialogConfiguration.StraightDimensionData(data_sharedPtr);
            }
            else if (data_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.StraightDimensionData.DestroySharedPtr(data_sharedPtr);
            }
        }

        /// <summary>
        /// Returns a bool, unlike GetDatumLevelData, which handles the same DatumLevelData type;
        /// the pointer is handled the same way.
        /// </summary>
        public virtual bool GetDatumLevelDataWithIdent(ref Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData datumLevelData)
        {
            System.IntPtr datumLevelData_sharedPtr = (datumLevelData == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            bool retVal = Strakon_getDatumLevelDataWithIdent((datumLevelData == null) ? datumLevelData_sharedPtr : datumLevelData.SharedPtr);
            if ((datumLevelData == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData.IsEmptySharedPtr(datumLevelData_sharedPtr))
            {
                datumLevelData = new Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData(datumLevelData_sharedPtr);
                return retVal;
            }
            else if (datumLevelData_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData.DestroySharedPtr(datumLevelData_sharedPtr);
            }
            return retVal;
        }

        /// <summary>
        /// Handles DatumLevelData without a bool; a null data stays null when the pointer came back
        /// empty.
        /// </summary>
        public virtual void GetDatumLevelData(ref Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData data)
        {
            System.IntPtr data_sharedPtr = (data == null) ? Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            Strakon_getDatumLevelData((data == null) ? data_sharedPtr : data.SharedPtr);
            if ((data == null) && !Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData.IsEmptySharedPtr(data_sharedPtr))
            {
                data = new Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData(data_sharedPtr);
            }
            else if (data_sharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData.DestroySharedPtr(data_sharedPtr);
            }
        }

        /// <summary>
        /// Only forwards diameterGroupType; nothing is returned.
        /// </summary>
        public virtual void ShowSetDiameterGroupsDialog(int diameterGroupType)
        {
            Strakon_showSetDiameterGroupsDialog(diameterGroupType);
        }

        /// <summary>
        /// adminType goes by reference straight through to the entry point. name is copied into a
        /// buffer, sent, and reassigned from the buffer afterwards. The bool is returned only after
        /// name has been updated.
        /// </summary>
        public virtual bool ShowAdminSelectDialog(ref int adminType, int optionFlag, ref string name)
        {
            ArrayFromC arrayFromC_name = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_name, name);
            bool retVal = Strakon_showAdminSelectDialog(ref adminType, optionFlag, ref arrayFromC_name);
            name = ArrayFromCSpecialization.DataAsString(arrayFromC_name, true);
            return retVal;
        }

        /// <summary>
        /// Both workingdir and file go in and come back out, so neither buffer is disposed
        /// explicitly; both are converted back with DataAsString. optionFlag is passed between
        /// them, matching the entry point's argument order.
        /// </summary>
        public virtual bool SelectShopDrawingDialog(ref string workingdir, int optionFlag, ref string file)
        {
            ArrayFromC arrayFromC_workingdir = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_workingdir, workingdir);
            ArrayFromC arrayFromC_file = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_file, file);
            bool retVal = Strakon_selectShopDrawingDialog(ref arrayFromC_workingdir, optionFlag, ref arrayFromC_file);
            workingdir = ArrayFromCSpecialization.DataAsString(arrayFromC_workingdir, true);
            file = ArrayFromCSpecialization.DataAsString(arrayFromC_file, true);
            return retVal;
        }

        /// <summary>
        /// workingDir is input only, so its buffer is disposed after the call and nothing is
        /// returned.
        /// </summary>
        public virtual void ShowAdministrationReadOnly(string workingDir)
        {
            ArrayFromC arrayFromC_workingDir = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_workingDir, workingDir);
            Strakon_showAdministrationReadOnly(ref arrayFromC_workingDir);
            arrayFromC_workingDir.Dispose();
        }

        /// <summary>
        /// Both arrays go in and come back out: they are copied into buffers, passed to the call,
        /// and the caller's variables are then reassigned to the arrays DataAsArrayFloat builds
        /// from those buffers. Callers holding the arrays they passed in should read the ref
        /// parameters afterwards to see the results.
        /// </summary>
        public virtual void LapLengthCorrectionValueEdited(ref double[] barLengths, ref double[] lapLengths)
        {
            ArrayFromC arrayFromC_barLengths = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_barLengths, barLengths);
            ArrayFromC arrayFromC_lapLengths = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_lapLengths, lapLengths);
            Strakon_lapLengthCorrectionValueEdited(ref arrayFromC_barLengths, ref arrayFromC_lapLengths);
            barLengths = ArrayFromCSpecialization.DataAsArrayFloat(arrayFromC_barLengths, true);
            lapLengths = ArrayFromCSpecialization.DataAsArrayFloat(arrayFromC_lapLengths, true);
        }

        /// <summary>
        /// Marshals the arrays exactly as LapLengthCorrectionValueEdited does, with button passed
        /// by value ahead of them.
        /// </summary>
        public virtual void LapLengthCorrectionButtonClicked(int button, ref double[] barLengths, ref double[] lapLengths)
        {
            ArrayFromC arrayFromC_barLengths = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_barLengths, barLengths);
            ArrayFromC arrayFromC_lapLengths = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arrayFromC_lapLengths, lapLengths);
            Strakon_lapLengthCorrectionButtonClicked(button, ref arrayFromC_barLengths, ref arrayFromC_lapLengths);
            barLengths = ArrayFromCSpecialization.DataAsArrayFloat(arrayFromC_barLengths, true);
            lapLengths = ArrayFromCSpecialization.DataAsArrayFloat(arrayFromC_lapLengths, true);
        }
    }
}
