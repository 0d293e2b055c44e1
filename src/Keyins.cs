/*
 * Opens the sign-structure and quantity tools as Windows forms, one static method per tool. The
 * inspector and extractor run modally, while the takeoff manager is attached to the running add-in
 * instance and shown modelessly, and the validator is shown modelessly on its own.
 */
using MSCETakeoffManager.Construct.QuantityTakeoffManager;
using MSCETakeoffManager.SignStructures.ItemTypeInspector;
using MSCETakeoffManager.SignStructures.PayItemValidator;

namespace MSCETakeoffManager
{
    public sealed class Keyins
    {
        #region SignStructures

        public static void OpenItemTypeInspector(string unparsed)
        {
            var ed = new ItemTypeInspectorForm();
            // ShowDialog blocks until the user closes the form, so Dispose runs only afterwards;
            // the two modeless forms below are not disposed here.
            ed.ShowDialog();
            ed.Dispose();
        }

        public static void OpenQuantityDataExtractor(string unparsed)
        {
            var ed = new QuantityDataExtractorForm();
            ed.ShowDialog();
            ed.Dispose();
        }

        public static void OpenQuantityTakeoffManager(string unparsed)
        {
            var ed = new QuantityTakeoffManagerForm();
            ed.AttachAsTopLevelForm(MSCETakeoffManager.Instance(), true);
            ed.Show();
        }

        public static void OpenPayItemValidator(string unparsed)
        {
            var ed = new PayItemValidatorForm();
            ed.Show();
        }

        #endregion SignStructures
    }
}
