/*
 * Lets the user pick recipients from address data. An address file is chosen, defaulting to a
 * standard file in the Strakon directory, and read into AddressData items. These are shown as rows
 * of name, mission and city in a row-select dialog. GetAddressSelection does the display and maps
 * the result back to row indices. SelectAddress and the file-based overload narrow that to a
 * single address, returning null when the list is empty or nothing is chosen.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Util;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// A dialog used for the selection of the recipients.
    /// </summary>
    public class AddressDataSelectDialog : Dialog
    {
        public static DialogResult SelectAddressFile(ref string lastXmlFile)
        {
            // Only an empty string triggers the default path; null is passed on unchanged.
            if (lastXmlFile == "")
            {
                lastXmlFile = Config.StrakonDirectory + @"\Address\StandardAddress.xml";
            }
            // Because lastXmlFile is passed by ref, the caller's variable carries whatever path
            // the open-file dialog leaves in it.
            if (FileDialogUtils.ShowOpenFileDialog(null, ref lastXmlFile, AddressDataDialog.GetFilter()))
            {
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }
       
        public static void ShowAddressDataSelectDialog(List<AddressData> datas)
        {
            List<int> selectedAddresses = new List<int>();
            GetAddressSelection(datas, false, ref selectedAddresses);
        }

        public static bool ShowAddressDataSelectDialog(string addressFile, out AddressData selectedAddress)
        {
            selectedAddress = null;
            if (addressFile == "")
            {
                if (SelectAddressFile(ref addressFile) != DialogResult.OK)
                {
                    return false;
                }
            }
            // Also catches the case where the file dialog reported OK but left the path empty.
            if (addressFile == "")
            {
                return false;
            }
            AddressDatas addresses = AddressDatas.ReadAddressFile(addressFile);
            selectedAddress = SelectAddress(addresses.Items);
            return selectedAddress != null;
        }

        public static AddressData SelectAddress(List<AddressData> dataList)
        {
            if (dataList.Count <= 0)
            {
                NotifyDialog.ShowMessage(Strings.MessageBox_Hint,
                                            AddressDataDialogStrings.NoAddresssPrepared,
                                            NotifyButtonSet.Ok);
                return null;
            }
            List<int> selectedAdresses = new List<int>();
            if (GetAddressSelection(dataList, true, ref selectedAdresses))
            {
                if (selectedAdresses.Count > 0)
                {
                    // Row indices match dataList positions because GetAddressSelection builds its
                    // rows in list order; if several indices come back, the first one wins.
                    return dataList[selectedAdresses[0]];
                }
            }
            return null;
        }

        public static bool GetAddressSelection(List<AddressData> dataList, bool single,  ref List<int> selectedAddresses)
        {
            List<string[]> items = new List<string[]>();
            foreach (AddressData data in dataList)
            {
                string[] entry = new [] {data.Name, data.Mission, data.City };
                items.Add(entry);
            }

            // The caller's current list is sent in as an array and is only replaced when the
            // dialog returns true, so a cancelled dialog leaves it untouched.
            int[] selectedAdressesArray = selectedAddresses.ToArray();
            bool result = Exports.ShowStringSelectRowDialog(AddressDataDialogStrings.SelectRecipients, "AddressSelect",
                                                            !single, true, new double[] { },
                                                            items.ToArray(), ref selectedAdressesArray);
            if (result)
            {
                selectedAddresses.Clear();
                selectedAddresses.AddRange(selectedAdressesArray);
            }
            return result;
        }
    }
}
