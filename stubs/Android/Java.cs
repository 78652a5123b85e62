// Stand-in for the Android platform: the Java.* types the app uses (objects, strings, files, buffers).
using System.Globalization;

namespace Java.Lang
{
    /// <summary>Base of every platform object; also boxes plain .NET values (tags, adapter items).</summary>
    public class Object : IDisposable
    {
        internal object boxed;

        /// <summary>
        /// Releases nothing, whereas in Xamarin.Android Dispose frees the Java peer.
        /// </summary>
        public void Dispose() { }

        public override string ToString() => boxed != null ? Convert.ToString(boxed, CultureInfo.CurrentCulture) : base.ToString();

        public override bool Equals(object obj) =>
            boxed != null ? obj is Object other && Equals(boxed, other.boxed) : base.Equals(obj);

        public override int GetHashCode() => boxed != null ? boxed.GetHashCode() : base.GetHashCode();

        /// <summary>A value as a platform object: itself when it is one, else boxed; null stays null.</summary>
        internal static Object Box(object value) => value as Object ?? (value == null ? null : new Object { boxed = value });

        public static implicit operator Object(string value) => Box(value);
        public static implicit operator Object(int value) => Box(value);

        public static explicit operator int(Object value) => Convert.ToInt32(value.boxed ?? throw new InvalidCastException());
    }

    public interface ICharSequence
    {
    }

    public sealed class String : Object
    {
        public String(string value) => boxed = value;
    }

    public static class JavaSystem
    {
        /// <summary>Ends the app: the device closes every screen.</summary>
        public static void Exit(int status) => AndroidStandIn.Host.ExitApp();
    }

    public class IllegalStateException : System.InvalidOperationException
    {
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child)) { }

        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);

        public bool Mkdirs()
        {
            if (Directory.Exists(Path)) return false;
            Directory.CreateDirectory(Path);
            return true;
        }

        /// <summary>
        /// Always reports success and changes no permission, unlike java.io.File.
        /// </summary>
        public bool SetReadable(bool readable) => true;

        public override string ToString() => Path;
    }
}

namespace Java.Nio
{
    public class ByteBuffer : Java.Lang.Object
    {
        readonly byte[] data;
        int position;

        ByteBuffer(int capacity) { data = new byte[capacity]; }

        public static ByteBuffer Allocate(int capacity) => new ByteBuffer(capacity);

        internal void Put(byte[] bytes)
        {
            // Bytes beyond the capacity are dropped silently, and the position still moves past
            // them. Java's ByteBuffer.put throws BufferOverflowException instead.
            Array.Copy(bytes, 0, data, position, Math.Min(bytes.Length, data.Length - position));
            position += bytes.Length;
        }

        public ByteBuffer Rewind() { position = 0; return this; }

        public ByteBuffer Get(byte[] dst)
        {
            Array.Copy(data, position, dst, 0, dst.Length);
            position += dst.Length;
            return this;
        }
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
    }
}
