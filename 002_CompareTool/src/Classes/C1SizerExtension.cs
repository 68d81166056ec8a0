/*
 * Saves and restores where each control sits in a C1Sizer grid, so a layout captured at 144 DPI
 * can be replayed at other DPIs. ExportCellPositions runs only at 144 DPI. It maps each child
 * control's bounds to the grid cells they overlap and writes that, with the sizer's grid
 * definition, to an XML file named after the form and the sizer. ImportCellPositions runs only at
 * other DPIs. It reads an XML file of the same name from the assembly's embedded resources,
 * reapplies the grid definition and moves each saved control back onto its cells. An exported file
 * is found on import only if it is embedded under CompareTool.FormResources.
 */
using C1.Win.C1Sizer;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace CompareTool.Classes;

public static class C1SizerExtension
{
    /// <summary>
    /// Reference DPI: export runs only at exactly this value, and import only at any other value.
    /// </summary>
    const double BaseDpi = 144d;
    private const string SizerDataPath = @"E:\ITSrc\AccessTools\MirilixAccessTools\Tool\CompareTool\FormResources\";
    /// <summary>
    /// Builds "&lt;form&gt;_&lt;sizer&gt;.xml", falling back to the parent's name and then to
    /// "UnknownForm" when no form is found; export and import must resolve the same name.
    /// </summary>
    private static string  SizerDataFileName(C1Sizer sizer)
    {
        var formName = sizer.FindForm()?.Name;
        if (formName is null)
        {
            formName = (sizer.Parent?.Name)??"UnknownForm";
        }
        var sizerName = sizer.Name;
        return $"{formName}_{sizerName}.xml";
    }

    /// <summary>
    /// Scans every cell row by row and returns the overlapped span as X = first column, Y = first
    /// row, Width = column count, Height = row count. Row-major order makes the first hit the
    /// top-left cell, so a control overlapping columns 1–2 of rows 3–4 gives (1, 3, 2, 2). It needs
    /// at least one overlapping cell.
    /// </summary>
    private static Rectangle GetCellRange(this C1Sizer sizer, Rectangle target)
    {
        var cols = sizer.Grid.Columns;
        var rows = sizer.Grid.Rows;
        var cells = new List<Point>();

        for (int row = 0; row < rows.Count; row++)
        {
            for (int col = 0; col < cols.Count; col++)
            {
                var cellBounds = sizer.GetCellBounds(row, col);
                if (cellBounds.IntersectsWith(target))
                {
                    cells.Add(new Point(col, row));
                }
            }
        }
        return new Rectangle(cells[0].X, cells[0].Y
            , cells.Max(c=>c.X)-cells.Min(c=>c.X)+1
            , cells.Max(c=>c.Y) - cells.Min(c => c.Y)+1);
    }

    public static void ExportCellPositions(this C1Sizer sizer)
    {
        // Cell spans are recorded only from the 144 DPI reference layout.
        if(sizer.DeviceDpi != BaseDpi)
        {
            return;
        }
        var saveData = new LayoutInfo
        {
            GridDefinition = sizer.GridDefinition,
            ControlInfos = new List<ControlInfo>()
        };

        foreach (System.Windows.Forms.Control control in sizer.Controls)
        {
            // Each entry is keyed by the control's Name, which import uses to find the control
            // again.
            saveData.ControlInfos.Add(new ControlInfo(control.Name, sizer.GetCellRange(control.Bounds)));
        }


        var path = Path.Combine(SizerDataPath, SizerDataFileName(sizer));

        // StreamWriter(path) overwrites any existing file of the same name.
        var serializer = new XmlSerializer(typeof(LayoutInfo));
        using TextWriter writer = new StreamWriter(path);
        serializer.Serialize(writer, saveData);

    }

    public static void ImportCellPositions(this C1Sizer sizer)
    {
        // At the reference DPI the designer layout is kept as is, so nothing is loaded.
        if(sizer.DeviceDpi == BaseDpi)
        {
            return;
        }


        var assembly = Assembly.GetExecutingAssembly();
        // The manifest resource name joins the namespace, the folder and the exported file name
        // with dots.
        var filePath = $"CompareTool.FormResources.{SizerDataFileName(sizer)}";

        var serializer = new XmlSerializer(typeof(LayoutInfo));
        using var reader = new StreamReader(assembly.GetManifestResourceStream(filePath));

        var loadedData = (LayoutInfo?)serializer.Deserialize(reader);

        // Auto-sizing is off while the grid is rebuilt and controls are moved, and it is restored
        // to Grid mode afterwards.
        sizer.AutoSizeMode = AutoSizeEnum.None;
        sizer.Grid.Clear();
        // The saved definition is applied first so that GetCellBounds below measures the saved
        // rows and columns at the current DPI.
        sizer.GridDefinition = loadedData.GridDefinition;

        foreach (var item in loadedData.ControlInfos)
        {
            // sizerに登録されたコントロールの位置を再設定
            var control = sizer.Controls[item.Name];
            // CellRange.Y and X are the start row and column, and Height and Width are the row and
            // column spans; they are passed here row first.
            var rect = sizer.GetCellBounds(item.CellRange.Y, item.CellRange.X, item.CellRange.Height, item.CellRange.Width);
            // Leaves a 2-pixel margin on each side, so a cell 100 pixels wide gives a control 96
            // pixels wide.
            rect.Inflate(-2, -2);

            control.Bounds = rect;
        }

        sizer.AutoSizeMode = AutoSizeEnum.Grid;

    }

    /// <summary>
    /// One control's saved placement; the parameterless constructor lets XmlSerializer create
    /// instances.
    /// </summary>
    public class ControlInfo
    {
        public string Name { get; set; }    
        public Rectangle CellRange { get; set; }

        public ControlInfo()
        {
        }
        public ControlInfo(string name,Rectangle cellRange)
        {
            Name = name;
            CellRange = cellRange;
        }
    }

    /// <summary>
    /// Root of the XML file: the sizer's grid definition string and one entry per control.
    /// </summary>
    public class LayoutInfo
    {
        public List<ControlInfo> ControlInfos { get; set; }
        public string GridDefinition { get; set; }
    }
}
