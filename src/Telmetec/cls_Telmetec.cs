namespace Telmetec
{
    /// <summary>
    /// Enregistrement du programme auprès de la bibliothèque Telmetec : garde son nom.
    /// </summary>
    public class cls_Telmetec
    {
        #region ### Private Variables ###

        private string _sAppName;

        #endregion

        public cls_Telmetec(string this_AppName)
        {
            _sAppName = this_AppName;
        }

        public bool Register()
        {
            return !string.IsNullOrEmpty(_sAppName);
        }
    }
}
