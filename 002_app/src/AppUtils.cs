/*
 * Declares AppUtils with a static Run method whose body is empty.
 */
namespace app
{
 public class AppUtils
 {
  public static void Run()
  {
  }
 }
}
