/*
 * Keeps an ordered list of text display groups and numbers each new group one past the last
 * group's index, restarting at 0 for a start group or an empty list.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Fensarex.Pdf.PDFBox;

internal class PdfText
{
	private List<PdfTextDisplayGroup> _groups = new List<PdfTextDisplayGroup>();

	public object Tag { get; set; }

	public int GroupsCount => _groups.Count;

	public bool HasGroups => _groups.Count > 0;

	public void Reset()
	{
		_groups.Clear();
	}

	public void AppendGroup(PdfTextDisplayGroup group, bool isStartGroup = false)
	{
		if (!isStartGroup && _groups.Count > 0)
		{
			group.GroupIndex = _groups[_groups.Count - 1].GroupIndex + 1;
		}
		else
		{
			group.GroupIndex = 0;
		}
		_groups.Add(group);
	}

	public List<PdfTextDisplayGroup>.Enumerator GetGroupsEnumerator()
	{
		return _groups.GetEnumerator();
	}

	/// <summary>
	/// groupIndex is a list position, not GroupIndex, which restarts after a start group; an
	/// out-of-range index stores the location in Tag instead.
	/// </summary>
	public void UpdateGroupLocation(PointF location, int groupIndex)
	{
		if (groupIndex < _groups.Count && groupIndex >= 0)
		{
			_groups[groupIndex].Location = location;
		}
		else
		{
			Tag = location;
		}
	}
}
