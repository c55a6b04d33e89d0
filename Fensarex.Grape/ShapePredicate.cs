/*
 * Test applied to each shape, used as the filter when IShape.Draw runs.
 */
namespace Fensarex.Grape
{
  public delegate bool ShapePredicate(IShape shape);
}
