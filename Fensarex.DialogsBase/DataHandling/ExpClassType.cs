/*
 * Two exposition class kinds, ReinforceStrain and ConcreteCorrosion.
 */
namespace Fensarex.DialogsBase.DataHandling{
	public enum ExpClassType{
		ReinforceStrain,
		ConcreteCorrosion
	}
}
