// Stand-in for DevExpress WinForms (not served by any registry): keeps the skin assemblies registered; skins are not painted.
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();

        private readonly List<Assembly> FAssemblies = new List<Assembly>();

        public void RegisterAssembly(Assembly AAssembly)
        {
            if (AAssembly != null && !FAssemblies.Contains(AAssembly)) FAssemblies.Add(AAssembly);
        }
    }
}
