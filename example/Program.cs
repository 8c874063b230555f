// The host's part: the scene's GameObject with CGameLogic, then some frames of the engine.
using UnityEngine;

new GameObject("Game logic").AddComponent<CGameLogic>();
Engine.Frames(60);
