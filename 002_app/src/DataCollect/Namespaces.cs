// The program's namespaces that some files import before any of their classes is in the build.
namespace DataCollect.DAL { }
namespace DataCollect.DBHelper { }
namespace JdSkuApp.algo { }
