using System.Windows.Forms;

namespace CompareTool;

/// <summary>
/// メッセージボックス表示
/// </summary>
/// <remarks>
/// Declared directly in CompareTool, so it wins over System.Windows.Forms.Message in the forms.
/// </remarks>
public static class Message
{
    /// <summary>エラーメッセージ</summary>
    public static DialogResult ShowErrorMessage(string text, string caption)
    {
        return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>情報メッセージ</summary>
    public static DialogResult ShowInfoMessage(string text, string caption)
    {
        return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>警告メッセージ</summary>
    public static DialogResult ShowWarningMessage(string text, string caption, MessageBoxButtons buttons)
    {
        return MessageBox.Show(text, caption, buttons, MessageBoxIcon.Warning);
    }
}
