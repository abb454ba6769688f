using Id.TRIZ.Searcher;
using System.Windows.Forms;
// Defines custom event handlers for handling OpenAI chat events and HTML element interactions.
// Declares event delegates to handle OpenAI chat events and HTML element events within the application.
namespace Id.TRIZ.OpenAIChat
{
    public delegate void OpenAIChatEventHandler(object sender, OpenAIChatEventArgs e);
    public delegate void OpenAIHtmlElementHandler(object sender, HtmlElementEventArgs e);
    /// <summary>
    /// Same signature as OpenAIChatEventHandler, but a distinct type, so instances of one cannot be
    /// assigned to the other.
    /// </summary>
    public delegate void OpenAISettingsSavedEventHandler(object sender, OpenAIChatEventArgs e);

}
