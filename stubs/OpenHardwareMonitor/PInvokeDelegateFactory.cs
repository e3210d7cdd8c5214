// Stand-in for the hardware-monitoring library's PInvokeDelegateFactory: binds a DLL export to a
// delegate type through a P/Invoke method emitted at run time. The DLL is looked up only when the
// delegate is first called, so a missing DLL or export surfaces there (DllNotFoundException,
// EntryPointNotFoundException), not here.
using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace OpenHardwareMonitor.Hardware
{
    public static class PInvokeDelegateFactory
    {
        private static readonly ModuleBuilder module = AssemblyBuilder.DefineDynamicAssembly(
            new AssemblyName("PInvokeDelegateFactory"), AssemblyBuilderAccess.Run).DefineDynamicModule("PInvokeDelegateFactory");
        private static int count;

        public static void CreateDelegate<T>(DllImportAttribute dllImportAttribute, out T newDelegate) where T : class
        {
            // The emitted method takes the delegate's own signature; its parameters keep their
            // default marshaling.
            MethodInfo invoke = typeof(T).GetMethod("Invoke");
            TypeBuilder type = module.DefineType("PInvoke" + count++, TypeAttributes.Public | TypeAttributes.Abstract | TypeAttributes.Sealed);
            MethodBuilder method = type.DefinePInvokeMethod(dllImportAttribute.EntryPoint, dllImportAttribute.Value, dllImportAttribute.EntryPoint,
                MethodAttributes.Public | MethodAttributes.Static | MethodAttributes.PinvokeImpl, CallingConventions.Standard,
                invoke.ReturnType, invoke.GetParameters().Select(p => p.ParameterType).ToArray(),
                dllImportAttribute.CallingConvention, dllImportAttribute.CharSet);
            if (dllImportAttribute.PreserveSig)
                method.SetImplementationFlags(MethodImplAttributes.PreserveSig);
            newDelegate = Delegate.CreateDelegate(typeof(T), type.CreateType().GetMethod(dllImportAttribute.EntryPoint)) as T;
        }
    }
}
