// Needed by the dialogs/export before its owner brings it (003_alvonor names it only in usings).
namespace alvonor.Helpers { }
