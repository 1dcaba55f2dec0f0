using System.Drawing;

namespace LanmeTra.Develop.UI.Controls
{
    /// <summary>
    /// A field that edits one parameter: a local value (the baseline), the value being edited and
    /// the value the device reports (remote).
    /// </summary>
    public interface IParameterInputer
    {
        int LocalValue { get; set; }
        int RemoteValue { get; set; }
        bool IsRemoteValueAvailable { get; set; }
        int Value { get; set; }
        bool IsModified { get; }
        Image FetchValuesImage { get; set; }
        Image RestoreValuesImage { get; set; }
        void FetchValueFromRemote();
        void RestoreValue();
    }
}
