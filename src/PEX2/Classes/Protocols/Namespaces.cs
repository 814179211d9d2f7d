namespace PEX2.Classes.Comm { }
namespace PEX2.Classes.Protocols { }
