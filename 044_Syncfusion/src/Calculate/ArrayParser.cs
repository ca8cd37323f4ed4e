namespace Syncfusion.Calculate
{
    public class ArrayParser
    {
        private CalcEngine engine;
        internal ArrayParser(CalcEngine engine) { this.engine = engine; }
        public string ParseLibraryFormula(string formula) { return formula; }
        public string ComputeInteriorFunction(string arg, string functionName, int computeFunctionLevel) { return string.Empty; }
        public string ComputeCountIF(string[] cells, char condition, string criteria, bool isNumber, double valueNumber, int computeFunctionLevel, int count) { return string.Empty; }
    }
}
