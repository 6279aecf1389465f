// The pages import this namespace and call nothing in it.
namespace MyNewCode { }
