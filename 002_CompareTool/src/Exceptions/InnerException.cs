/*
 * Exception that carries an optional error number and places it before the message.
 */
namespace CompareTool.Exceptions;

 public class InnerException : CompareToolException
 {
     public int? ErrorNumber { get; set; }

     public InnerException() { }
     /// <summary>
     /// Here the number is joined to the message with no separator, so 5 and "x" give "5x". The
     /// three-argument constructor adds an "エラー番号: " label and a line break instead.
     /// </summary>
     public InnerException(int? errorNumber, string message) : base((errorNumber.HasValue?errorNumber.ToString():"") + message)
     {
         ErrorNumber = errorNumber;
     }
     public InnerException(int? errorNumber, string message, System.Exception ex) : base((errorNumber.HasValue ? $"エラー番号: {errorNumber}\r\n" : "")+message, ex)
     {
         ErrorNumber = errorNumber;
     }
}
