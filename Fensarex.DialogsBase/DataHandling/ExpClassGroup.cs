/*
 * Holds a titled, numbered group of ExpClassItem entries with an initial and a current value. Code
 * outside the assembly can only read them, while the internal fields stay writable inside it.
 */
namespace Fensarex.DialogsBase.DataHandling
{
   public class ExpClassGroup
   {
      internal int _id;
      internal string _title;
      internal int _initValue;
      internal int _value;
      internal ExpClassItem[] _items;
      /// <summary>
      /// Not set by the constructor, so it stays null until assembly code assigns it.
      /// </summary>
      internal ExpClassLayoutGroup _layoutGroup;

      public ExpClassGroup(int id, string title, ExpClassItem[] items, int initValue)
      {
         _id = id;
         _items = items;
         _title = title;
         _initValue = initValue;
         _value = initValue;
      }

      public int Id
      {
         get { return _id; }
      }

      public string Title
      {
         get { return _title; }
      }

      public ExpClassItem[] Items
      {
         get { return _items; }
      }

      public int Value
      {
         get { return _value; }
      }
   }
}
