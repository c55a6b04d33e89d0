using System;

namespace Fensarex.Grape
{
	/// <summary>
	/// Names the two selection modes, Single and Multi, as enum values.
	/// </summary>
	public enum SelectMode
	{
		Single,
		Multi
	}
}
