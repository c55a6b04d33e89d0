using System;

namespace Fensarex.Grape.Test
{
	/// <summary>
	/// Stores the most recent status, title and error texts in public fields, each starting empty,
	/// so tests can assert on them.
	/// </summary>
	public class TestedMessageService : IMessageService
	{	    
		public void SetStatusText(string text)
        {
			StatusText = text;
        }
        
		public void SetTitleText(String text)
		{
			TitleText = text;
		}
        
		public void ShowErrorMessage(string text)
        {
			ErrorMessage = text;
        }
        
		public string StatusText = "";
		public string ErrorMessage = "";
		public string TitleText = "";
	}
}
