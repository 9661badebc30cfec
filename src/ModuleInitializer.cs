/*
 * Runs kNYb9vfec2VaNA9VRs.dn2IB4B3MlOEIyww1I.kLjw4iIsCLsZtxc4lksN0j once, when ModuleInitializer
 * is first initialized.
 */
using System.Runtime.CompilerServices;
namespace BehaviorManager {
	internal static class ModuleInitializer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ModuleInitializer()
		{
		    kNYb9vfec2VaNA9VRs.dn2IB4B3MlOEIyww1I.kLjw4iIsCLsZtxc4lksN0j();
		}
	}
}
