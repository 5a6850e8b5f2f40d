/*
 * Wraps a result of type T with a status flag, a message and an error record. A new instance
 * starts with a fresh T, Status true and error code 200. setErrorServer clears Status and keeps
 * any existing Message, or else sets a fixed default.
 */
namespace ZenneVan.Helper
{
    public class ResultModel<T> where T : new()
    {
        public T Result { get; set; }
        public string Message { get; set; }
        public bool Status { get; set; } = true;
        public ErrorsAction Error { get; set; } = new ErrorsAction();

        public ResultModel()
        {
            Result = new T();
        }

        public void setErrorServer()
        {
            Status = false;
            Message = string.IsNullOrEmpty(Message) ? "خطا سمت سرور" : Message;
        }

    }

    public class ErrorsAction
    {
        public int code { get; set; } = 200;
        public string message { get; set; } = "";
    }
}
