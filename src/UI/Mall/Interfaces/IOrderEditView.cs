/*
 * Order editor contract that shows an order DataSet or loads one by sheet number.
 */
using System.Data;
namespace Quanerel.MSG.Assistant.UI.Mall.Interfaces
{
    public interface IOrderEditView
    {
        void ViewData(DataSet dsOrder);
        void InitData(string sheetNo);
    }
}
