// Stands in for the host editor's EditorModule library, which no registry serves.
namespace EditorModule.MessageSystem;

public class LogMessage
{
    public LogMessage(string text)
    {
        Text = text;
    }

    public string Text { get; }
}
