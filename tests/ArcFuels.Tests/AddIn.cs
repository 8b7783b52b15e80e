using System.IO;
using System.Reflection;

namespace ArcFuels.Tests
{
    /// <summary>
    /// Calls the add-in's overridden members as its host does: they are protected, so the host
    /// reaches them by reflection.
    /// </summary>
    static class AddIn
    {
        internal static void Call(object target, string member, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(member, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        internal static MemoryStream Saved(ArcFuelsExtension ext)
        {
            MemoryStream ms = new MemoryStream();
            Call(ext, "OnSave", ms);
            ms.Position = 0;
            return ms;
        }
    }
}
