// Stand-in for the Emgu.CV package, which no registry here serves. src/ConvexQuad.cs imports these
// namespaces but calls nothing from them, so they are declared empty.
namespace Emgu.CV { }
namespace Emgu.CV.CvEnum { }
namespace Emgu.CV.Structure { }
namespace Emgu.CV.Util { }
