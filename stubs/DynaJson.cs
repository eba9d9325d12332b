// Stand-in for the DynaJson package, which NuGet does not serve: BGTasks names the namespace and uses nothing in it.
namespace DynaJson { }
