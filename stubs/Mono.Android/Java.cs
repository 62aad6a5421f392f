// Part of the plain stand-in of the Android host (Mono.Android), used in place of Android on this
// machine: the Java types the app uses (Java.Lang.Object, Java.IO.File, Java.IO.IOException, [Export]).

namespace Java.Lang
{
    /// <summary>Base of every Java-backed type; a JavaScript interface object must derive from it.</summary>
    public class Object
    {
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        readonly string path;

        public File(string path)
        {
            this.path = path;
        }

        public string AbsolutePath => System.IO.Path.GetFullPath(path);
    }

    public class IOException : System.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }
}

namespace Java.Interop
{
    /// <summary>Exports a method to Java under the given name (needed by JavaScript interface methods).</summary>
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class ExportAttribute : System.Attribute
    {
        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
