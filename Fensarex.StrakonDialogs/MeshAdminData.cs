/*
 * Holds an in-memory copy of Strakon's mesh and supporter administration, loaded from and saved to
 * a data directory through Services.Mesh. GetAdminDataFromStrakon replaces the held data, sets the
 * display unit and stores the directory, which SetAdminDataToStrakon later writes back to. Meshes
 * are grouped by a one-letter type sign found in their identifier's MeshType string; the sign
 * helpers convert between MeshType and that letter. Add and remove operations copy the current
 * list, change the copy and assign it back. Meshes are matched by Identifier and supporters by
 * Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
    public class MeshAdminData
    {
        /// <summary>
        /// The constructor gives this empty lists, so the getters return empty collections before
        /// anything is loaded.
        /// </summary>
        MeshAdministrationData _meshAdministrationData;
        /// <summary>
        /// Centimeter until SetUnit maps the loaded MeasurementUnit.
        /// </summary>
        Unit _displayedUnit;
        string _dataDirectory;
        private const char SignStandardMesh = 'M';
        private const char SignSpecialMesh = 'L';
        private const char SignDesignMesh = 'Z';
        private const char SignSupporter = 'A';

        /// <summary>
        /// Returns the held object itself, so changes the caller makes to it change this instance's
        /// data.
        /// </summary>
        public MeshAdministrationData MeshAdministrationData
        {
            get { return _meshAdministrationData; }
        }

        public Unit Unit { get { return _displayedUnit; } }
        public string DataDirectory 
        {
            get { return _dataDirectory; }
            set { _dataDirectory = value; }
        }

        public MeshAdminData()
        {
            _meshAdministrationData = new MeshAdministrationData();
            _meshAdministrationData.AllMeshes = new List<MeshData>();
            _meshAdministrationData.AllSupporter = new List<SupporterData>();

            _displayedUnit = Unit.Centimeter;
        }

        /// <summary>
        /// Two meshes count as the same when their Identifier values are equal under Equals; other
        /// fields are ignored.
        /// </summary>
        bool IsSameMesh(MeshData meshA, MeshData meshB)
        {
            if(meshA.Identifier.Equals(meshB.Identifier))
                return true;
            return false;
        }

        /// <summary>
        /// Example: 2 gives "true", while 0 or -1 gives "false".
        /// </summary>
        public static string GetStringToKindOfDiameter(int kindOfDiameter)
        { 
            bool rndDiameter = false;

            if (kindOfDiameter > 0)
                rndDiameter = true;

            return rndDiameter.ToString().ToLower();
        }
         
        /// <summary>
        /// Supporters are matched only by case-sensitive Name equality.
        /// </summary>
        bool IsSameSupporter(SupporterData supporterA, SupporterData supporterB)
        {
            if (supporterA.Name.Equals(supporterB.Name))
                return true;
            return false;
        }

        /// <summary>
        /// Maps Strakon's numeric unit code: 1 gives Meter, 2 Centimeter, 3 Millimeter, 4 Inch and
        /// 5 Foot. Any other value, such as 0, falls back to Centimeter.
        /// </summary>
        void SetUnit(int enumStrakon)
        {
            switch(enumStrakon)
            {
                case 1:
                    _displayedUnit = Unit.Meter;
                    break;
                case 2:
                    _displayedUnit = Unit.Centimeter;
                    break;
                case 3:
                    _displayedUnit = Unit.Millimeter;
                    break;
                case 4:
                    _displayedUnit = Unit.Inch;
                    break;
                case 5:
                    _displayedUnit = Unit.Foot;
                    break;
                default:
                    _displayedUnit = Unit.Centimeter;
                    break;
            }
        }

        public static string GetSignToMeshType(MeshType type)
        {
            // A single space is returned for MeshType.None and for any type without a sign.
            string sMesh = " ";

            if (type == MeshType.StandardMesh)
                sMesh = (SignStandardMesh).ToString();
            else if (type == MeshType.SpecialMesh)
                sMesh = (SignSpecialMesh).ToString();
            else if (type == MeshType.DesignedMesh)
                sMesh = (SignDesignMesh).ToString();
            else if (type == MeshType.Supporters)
                sMesh = (SignSupporter).ToString();

            return sMesh;
        }

        public static MeshType GetMeshTypeToSign(string sType)
        {
            MeshType type = MeshType.None;

            // Checks run in the order M, L, Z, A, and the first letter found wins; for example,
            // "ML" yields StandardMesh. A string with none of these letters yields None.
            if (sType.Contains(SignStandardMesh.ToString()))
                type = MeshType.StandardMesh;
            else if (sType.Contains(SignSpecialMesh.ToString()))
                type = MeshType.SpecialMesh;
            else if (sType.Contains(SignDesignMesh.ToString()))
                type = MeshType.DesignedMesh;
            else if (sType.Contains(SignSupporter.ToString()))
                type = MeshType.Supporters;

            return type;
        }
        public string GetStringToMeshTypeNumber(int typeNumber)
        {
            // Subtracts one and clamps at zero before casting. For example, 3 gives the name of
            // MeshType value 2, while 0 and 1 both give the name of value 0.
            return ((MeshType)Math.Max(0, typeNumber - 1)).ToString();
        }

        /// <summary>
        /// On failure the held data, unit and directory stay as they were, and the method returns
        /// false.
        /// </summary>
        public bool GetAdminDataFromStrakon(string dataDirectory)
        {

            MeshAdministrationData meshAdministrationData = new MeshAdministrationData();
            if (Services.Mesh.GetAllMeshAdministrationData(dataDirectory, ref meshAdministrationData) == true)
            {
                if (meshAdministrationData != null)
                {
                    this._meshAdministrationData.AllMeshes = new List<MeshData>();
                    this._meshAdministrationData.AllSupporter = new List<SupporterData>();
                }
                _meshAdministrationData = meshAdministrationData;
                // The unit is taken from the newly loaded data, so a reload can change the unit.
                SetUnit(_meshAdministrationData.MeasurementUnit);
                this._dataDirectory = dataDirectory;
                return true;
            }

            return false;
        }

        public bool SetAdminDataToStrakon()
        {
            // Writes to the directory stored by the last successful load or set through
            // DataDirectory.
            return Services.Mesh.SaveAllMeshAdministrationData(_dataDirectory, ref _meshAdministrationData);
        }
        /// <summary>
        /// Passes the given directory straight to the service rather than using the stored one.
        /// </summary>
        public bool SetMeshDataToStrakon(string directory, MeshData NewMeshItem)
        {
            return Services.Mesh.SaveMeshDataToAdministration(directory, ref NewMeshItem);
        }
        public bool SetSupporterDataToStrakon(string directory, SupporterData NewSupporterItem)
        {
            return Services.Mesh.SaveSupporterDataToAdministration(directory, ref NewSupporterItem);
        }


        public List<MeshData> GetSubsetMeshes(MeshType type)
        {
            // The sign is computed before the null check. For MeshType.None it is a space, so only
            // identifiers whose MeshType string contains a space match.
            string sMesh = MeshAdminData.GetSignToMeshType(type);
            
            if ( _meshAdministrationData == null)
                return null;
                
            char[] sMeshType = sMesh.ToCharArray(0,1);
            List<MeshData> subsetMeshes = new List<MeshData>();
            foreach (MeshData item in _meshAdministrationData.AllMeshes)
            {
                // A mesh matches when the sign letter appears anywhere in its MeshType string, not
                // only at the start.
                if (item.Identifier.MeshType.IndexOf(sMeshType[0]) >= 0)
                    subsetMeshes.Add(item);
            }
            return subsetMeshes;
        }

        public void SetMeshes(IReadOnlyList<MeshData> meshes)
        {
            if (_meshAdministrationData == null)
                return;
            // Copies the given sequence into a new list, so later changes to the caller's
            // collection do not affect the held data.
            _meshAdministrationData.AllMeshes = new List<MeshData>(meshes);
        }

        public IReadOnlyList<MeshData> GetMeshes()
        {
            if (_meshAdministrationData == null)
                return null;
            return _meshAdministrationData.AllMeshes;
        }

        public MeshData GetMesh(string name, MeshType type)
        {
            // Returns the first mesh of that type whose name matches with case-sensitive equality,
            // or null if none matches.
            foreach (var item in GetSubsetMeshes(type))
            {
                if (item.Identifier.Name == name)
                    return item;
            }
            return null;
        }

        public void SetSupporters(IReadOnlyList<SupporterData> supporters)
        {
            if (_meshAdministrationData == null)
                return;
            _meshAdministrationData.AllSupporter = new List<SupporterData>(supporters);
        }

        public IReadOnlyList<SupporterData> GetSupporters()
        {
            if (_meshAdministrationData == null)
                return null;
            return _meshAdministrationData.AllSupporter;
        }

        public SupporterData GetSupporter(string name)
        {
            foreach (var item in GetSupporters())
            {
                if (item.Name == name)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Collects the distinct non-empty steel grades across all meshes and sorts them with the
        /// default string comparer.
        /// </summary>
        public List<String> GetSteelGrades()
        {
            List<String> grades = new List<string>();

            foreach (var item in GetMeshes())
            {
                string currentGrade = item.Identifier.SteelGrade;
                
                if (currentGrade.Length <= 0)
                    continue;

                if (!grades.Contains(currentGrade))
                    grades.Add(currentGrade);
            }
            
            grades.Sort();
            return grades;
        }

        public bool RemoveMesh(MeshData meshToRemove)
        {
            if (_meshAdministrationData == null)
                return false;
            List<MeshData> meshes = _meshAdministrationData.AllMeshes.ToList();

            // The loop stops at the first Identifier match, and the passed mesh is then handed to
            // List.Remove. The method returns true even when nothing matched.
            foreach (MeshData item in meshes)
            {
                if (IsSameMesh(item, meshToRemove))
                {
                    meshes.Remove(meshToRemove);
                    break;
                }
            }
            _meshAdministrationData.AllMeshes = meshes;

            return true;
        }

        public bool RemoveSupporter(SupporterData supporterToRemove)
        {
            if (_meshAdministrationData == null)
                return false;
            List<SupporterData> supporters = _meshAdministrationData.AllSupporter.ToList();

            foreach (SupporterData item in supporters)
            {
                if (IsSameSupporter(item, supporterToRemove))
                {
                    supporters.Remove(supporterToRemove);
                    break;
                }
            }

            _meshAdministrationData.AllSupporter = supporters;

            return true;
        }

        /// <summary>
        /// A duplicate Identifier shows an English message box and returns false, leaving the list
        /// unchanged.
        /// </summary>
        public bool AddMesh(MeshData meshToAdd)
        {
            if (_meshAdministrationData == null)
                return false;
            List<MeshData> meshes = _meshAdministrationData.AllMeshes.ToList();

            foreach (MeshData item in meshes)
            {
                if (IsSameMesh(item, meshToAdd))
                {
                    MessageBox.Show("Mesh to add is already contained in administration - action aborted", "Attention");
                    return false;
                }
            }
            meshes.Add(meshToAdd);
            _meshAdministrationData.AllMeshes = meshes;

            return true;
        }

        /// <summary>
        /// A duplicate Name shows a localized hint through NotifyDialog and returns false without
        /// adding.
        /// </summary>
        public bool AddSupporter(SupporterData supporterToAdd)
        {
            if (_meshAdministrationData == null)
                return false;
            List<SupporterData> supporters = _meshAdministrationData.AllSupporter.ToList();

            foreach (SupporterData item in supporters)
            {
                if (IsSameSupporter(item, supporterToAdd))
                {
                    NotifyDialog.ShowMessage(Strings.MessageBox_Hint, Strings.MeshAdminData_MeshAlreadyAdministrated, NotifyButtonSet.Ok);
                    return false;
                }
            }
            supporters.Add(supporterToAdd);
            _meshAdministrationData.AllSupporter = supporters;

            return true;
        }

        /// <summary>
        /// Reads the groups directly from the service rather than from the held data.
        /// </summary>
        public void GetAllSupporterGroups(out string[] supporterGroups)
        {
            Services.Mesh.GetSupporterGroups(out supporterGroups);
        }

        public List<string> GetAllNames(MeshType type)
        {
            List<string> names = new List<string>(); ;
            // None lists every mesh name followed by every supporter name, and duplicates are
            // kept.
            if (type == MeshType.None)
            {
                foreach (var item in GetMeshes())
                    names.Add(item.Identifier.Name);
                foreach (var item in GetSupporters())
                    names.Add(item.Name);
                return names;
            }
            else if (type == MeshType.Supporters)
            {
                // Reads AllSupporter directly instead of going through GetSupporters.
                foreach (var item in this._meshAdministrationData.AllSupporter)
                    names.Add(item.Name);
            }
            else
            {
                foreach (var item in GetSubsetMeshes(type))
                    names.Add(item.Identifier.Name);
            }
            

            return names;
        }
    }
}
