// Stand-in for the SimpleJSON library: src names its namespace and calls nothing in it.
namespace SimpleJSON { }
