// Stand-in for the Android platform: Android.Text, Android.Animation and Android.Manifest.
namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 0x00000001,
        ClassNumber = 0x00000002,
        ClassPhone = 0x00000003,
        ClassDatetime = 0x00000004,
        NumberFlagSigned = 0x00001000,
        NumberFlagDecimal = 0x00002000,
        TextVariationEmailAddress = 0x00000020,
        TextVariationPassword = 0x00000080,
        TextFlagCapSentences = 0x00004000,
        TextFlagMultiLine = 0x00020000,
    }

    [Flags]
    public enum SpanTypes
    {
        ExclusiveExclusive = 0x21,
        InclusiveExclusive = 0x11,
        InclusiveInclusive = 0x12,
    }

    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
    }

    public interface IEditable : Java.Lang.ICharSequence
    {
    }

    internal sealed class Editable : Java.Lang.Object, IEditable
    {
        readonly string text;
        internal Editable(string text) { this.text = text; }
        public override string ToString() => text;
    }

    public class SpannableString : Java.Lang.Object, ISpannable, Widget.IParcelableSpans
    {
        readonly string text;
        internal readonly List<(Java.Lang.Object What, int Start, int End)> Spans = new();

        public SpannableString(string source) { text = source ?? ""; }
        public SpannableString(Java.Lang.ICharSequence source) : this(source?.ToString()) { }

        public int Length() => text.Length;

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add((what, start, end));

        public override string ToString() => text;
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }
}

namespace Android.Text.Style
{
    public class BackgroundColorSpan : Java.Lang.Object
    {
        public BackgroundColorSpan(Graphics.Color color) { BackgroundColor = color; }
        public int BackgroundColor { get; }
    }

    public class TextAppearanceSpan : Java.Lang.Object
    {
    }
}

namespace Android.Animation
{
    public class Animator : Java.Lang.Object
    {
        public interface IAnimatorListener
        {
            void OnAnimationStart(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationCancel(Animator animation);
            void OnAnimationRepeat(Animator animation);
        }
    }
}

namespace Android
{
    public sealed class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string CallPhone = "android.permission.CALL_PHONE";
            public const string Camera = "android.permission.CAMERA";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string SendSms = "android.permission.SEND_SMS";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }
}
