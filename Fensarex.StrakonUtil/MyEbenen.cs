/*
 * Plain data holder with a number, plan, plot and name field.
 */
namespace Fensarex.StrakonUtil
{
	public class MyEbenen
	{
		public int Nummer;
		public int Plan;
		public int Plot;
		public string Name;
	}
}
