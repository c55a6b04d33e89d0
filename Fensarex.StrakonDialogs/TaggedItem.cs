/*
 * Pairs an item with a tag object; ToString returns only the item's text.
 */
namespace Fensarex.StrakonDialogs
{
	public class TaggedItem
	{
		public object Item;

		public object Tag;

		public TaggedItem(object item, object tag)
		{
			this.Item = item;
			this.Tag = tag;
		}

		public override string ToString()
		{
			return this.Item.ToString();
		}
	}
}
