// Stand-in for the licensing component that the program's start reads the licensee from. That
// component is outside code that no registry serves; this stand-in holds no licence key, so it
// knows no licensee and UserData is empty.
namespace DALLEMEX
{
    public class License
    {
        public string UserData { get; } = "";
    }
}
