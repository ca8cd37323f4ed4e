// The namespace of the Ajax popup's client classes.
Type.registerNamespace("Syncfusion.Library.Common");
if (typeof (Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
