/*
 * Describes one entry of an ExpClassGroup: a text, two integers, a concrete level and two class
 * strings, all fixed at construction and exposed read-only.
 */
namespace Fensarex.DialogsBase.DataHandling
{
   public class ExpClassItem
   {
      internal string _text;
      internal int _cMin;
      internal int _cVor;
      internal int _concreteLevel;
      internal string _class1;
      internal string _class2;


      public ExpClassItem(string text, int cMin, int cVor, int concreteLevel, string class1, string class2)
      {
         _text = text;
         _cMin = cMin;
         _cVor = cVor;
         _concreteLevel = concreteLevel;
         _class1 = class1;
         _class2 = class2;
      }

      public string Text
      {
         get { return _text; }
      }

      public string ConcreteClass1
      {
         get { return _class1; }
      }

      public string ConcreteClass2
      {
         get { return _class2; }
      }

      public int CMin
      {
         get { return _cMin; }
      }

      public int CVor
      {
         get { return _cVor; }
      }

      public int ConcreteLevel
      {
         get { return _concreteLevel; }
      }

      /// <summary>
      /// Chains to the full constructor with CMin and CVor both 0.
      /// </summary>
      public ExpClassItem(string text, int concreteLevel, string class1, string class2)
         : this(text, 0, 0, concreteLevel, class1, class2)
      {
      }

      /// <summary>
      /// Text-only form: every integer becomes 0 and both class strings null, so readers of
      /// ConcreteClass1 or ConcreteClass2 must expect null.
      /// </summary>
      public ExpClassItem(string text)
         : this(text, 0, 0,0, null,null)
      {
      }
   }
}
