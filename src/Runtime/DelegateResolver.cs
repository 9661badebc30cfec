/*
 * Binds static delegate fields to methods found by metadata token. Each static field of the type
 * resolved from the given index is set to a delegate of that same type, targeting the method whose
 * token is derived from the field's own token.
 */
using System;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace BehaviorManager.Runtime
{
    internal class DelegateResolver
    {
        internal static Module ManifestModule;
        internal static void InitializeDelegates(int typemdt)
        {
            // The number offsets the index into the module's type-definition token range, so the
            // argument is a row index rather than a full token.
            Type type = ManifestModule.ResolveType(33554432 + typemdt);
            foreach (var field in type.GetFields())
            {
                MethodInfo method = (MethodInfo)ManifestModule.ResolveMethod(field.MetadataToken + 100663296);
                field.SetValue(null, Delegate.CreateDelegate(type, method));
            }
        }

        public DelegateResolver()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DelegateResolver()
        {
            // The module is cached here so every later InitializeDelegates call resolves tokens
            // against this assembly.
            Type type = typeof(DelegateResolver);
            ManifestModule = type.Assembly.ManifestModule;
        }

    }
}
