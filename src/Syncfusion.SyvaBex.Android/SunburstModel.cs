/*
 * Plain data row: job description, group, role, country, and an employee count held as a double.
 */
namespace Syncfusion.SyvaBex.Android
{
    class SunburstModel
    {
        public string JobDescription { get; set; }
        public string JobGroup { get; set; }
        public string JobRole { get; set; }
        public double EmployeesCount { get; set; }
        public string Country { get; set; }
    }
}
