// The game's server stand-in (not the real server: no database, no balancing): the engine namespace named by a linked enum file.
namespace UnityEngine {}
