// Stand-in for XNA's GamerServices namespace (sign-in and live services), which MonoGame does not ship: empty, as nothing in it is called.
namespace Microsoft.Xna.Framework.GamerServices
{
}
