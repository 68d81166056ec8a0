// Stand-in for the Microsoft.Vbe.Interop part of the Access interop assembly: the VBA editor's
// members that CompareTool calls. Plain C#; nothing is shown.
namespace Microsoft.Vbe.Interop
{
    public enum vbext_ProcKind { vbext_pk_Proc = 0, vbext_pk_Let = 1, vbext_pk_Set = 2, vbext_pk_Get = 3 }

    public interface VBE { Window MainWindow { get; } }

    public interface Window
    {
        int Left { get; set; }
        int Top { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        bool Visible { get; set; }
        void Close();
    }

    /// <summary>Named by an alias in the program; it has no members there.</summary>
    public interface Control { }

    /// <summary>The editor: its one window only keeps the values it is given.</summary>
    public class VBEClass : VBE
    {
        public Window MainWindow { get; } = new WindowClass();
    }

    public class WindowClass : Window
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool Visible { get; set; }
        public void Close() => Visible = false;
    }
}
