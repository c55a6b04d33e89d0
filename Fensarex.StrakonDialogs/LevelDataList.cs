/*
 * Holds the row model for the level dialogs and the XML root used to save and load it. LevelData
 * mirrors a Level with its height in cm and offers Height converted to the standard length unit
 * for display and editing. The static helpers turn a LevelList into lists sorted by height,
 * highest first. LevelDatas wraps a list of LevelData so that XmlSerializer writes one LevelData
 * element per level.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonUtil;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
	// This our xml file:
	//<LevelDatas>
	//   <LevelData height="0.21">
	//      <name>level3</name>
	//	 </LevelData>
	//   <LevelData height="0.06">
	//      <name>level2</name>
	//   </LevelData>
	//   <LevelData height="-0.18">
	//      <name>level1</name>
	//   </LevelData>
	//</LevelDatas>
	
	public class LevelDatas
	{
		public LevelDatas()
		{
			
		}
		
		public LevelDatas(BindingList<LevelData> levels)
		{
			// References are copied, so the saved objects are the same rows that are bound to the
			// grid.
			foreach (LevelData level in levels)
				_items.Add(level);
		}
		
		[XmlElement(Type = typeof(LevelData), ElementName = "LevelData")]
		public List<LevelData> Items { get { return _items; } set { _items = value; } }
		List<LevelData> _items = new List<LevelData>();
	}
	
	public class LevelData : IComparable<LevelData>, INotifyPropertyChanged
	{
		private int _id;
		private string _name;
		private double _heightCm;
		private bool _inUse;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Id, Height and InUse are ignored by XmlSerializer, so levels read from a file keep the
		/// default constructor's Id 0 and InUse false.
		/// </summary>
		[XmlIgnore]
		public int Id { get { return _id; } set { _id = value; } }

		[XmlElement("name")]
		public string Name { get { return _name; } set { _name = value; } }

		[XmlAttribute("height")]
		public double HeightCm { get { return _heightCm; } set { _heightCm = value; } }

		#region custom level data properties
		
		[XmlIgnore]
		public double Height 
		{ 
			get { return StrakonUnit.ConvertAndRoundLength(_heightCm); } 
			set
			{
				// Height is the only setter that raises PropertyChanged, which lets a bound
				// BindingList report ItemChanged when a height is edited; changes to Name raise
				// nothing.
				_heightCm = StrakonUnit.RoundAndConvertLengthTo(value);
				
				if (PropertyChanged != null) 
					PropertyChanged(this, new PropertyChangedEventArgs("Height"));
			} 
		}
		
		[XmlIgnore]
		public bool InUse { get { return _inUse; } set { _inUse = value; } }
		
		#endregion
		
		/// <summary>
		/// Used by XmlSerializer and for rows added through a binding list; the name starts as
		/// LevelDataStrings.New.
		/// </summary>
		public LevelData()
		{
			_id = 0;
			_name = LevelDataStrings.New;
			_heightCm = 0.00;
			_inUse = false;
		}
		
		public LevelData(Level level)
		{	
			_id = level.Id;
			_name = level.Name;
			_heightCm = level.Height;
			// Levels taken from a LevelList are marked as in use.
			_inUse = true;
		}
		
		public static Level Level(LevelData levelData)
		{
			return new Level()
			{
				Height = levelData.HeightCm,
				Name = levelData.Name,
				Id = levelData.Id
			};
		}
		
		public static System.Collections.Generic.List<LevelData> List(System.Collections.Generic.List<Level> levelList)
		{
			List<LevelData> result = new List<LevelData>();
			foreach (Level level in levelList)
			{
				result.Add(new LevelData(level));
			}
			// Sort orders by HeightCm ascending through CompareTo, and Reverse turns that into
			// descending: heights 0.06, 0.21, -0.18 become 0.21, 0.06, -0.18.
			result.Sort();
			result.Reverse();
			return result;
		}

		public static System.Collections.Generic.List<LevelData> List(LevelList levelList)
		{
			List<LevelData> result = new List<LevelData>();
			foreach (Level level in levelList.Items)
			{
				result.Add(new LevelData(level));
			}
			result.Sort();
			result.Reverse();
			return result;
		}
		
		public static BindingList<LevelData> BindingLevelDataList(LevelList levels)
    	{
        	List<LevelData> dataList = LevelData.List(levels);
        	BindingList<LevelData> result = new BindingList<LevelData>();
        	
        	foreach (LevelData data in dataList)
        		result.Add(data);

			return result;
		}
		
		public static SortableBindingList<LevelData> SortableBindingLevelDataList(LevelList levels)
    	{
        	List<LevelData> dataList = LevelData.List(levels);
        	SortableBindingList<LevelData> result = new SortableBindingList<LevelData>();
        	
        	foreach (LevelData data in dataList)
        		result.Add(data);

			return result;
		}
		
		int IComparable<LevelData>.CompareTo(LevelData otherData)
		{
			// Only HeightCm is compared; name and Id play no part in the order.
			return this.HeightCm.CompareTo(otherData.HeightCm);
		}
	}
}
