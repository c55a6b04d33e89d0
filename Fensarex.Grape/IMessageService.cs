namespace Fensarex.Grape
{
	/// <summary>
	/// Declares a channel for setting status and title text and showing errors.
	/// </summary>
	public interface IMessageService
	{
		void SetStatusText(string text);
		void SetTitleText(string text);
    void ShowErrorMessage(string text);
	}
}
