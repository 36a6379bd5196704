/*
 * Contract for a UI scene: init, init from a server notification, enter, exit, go back.
 */
using com.melretra.yangyang.protobuf;
using Sky.Privirex;

namespace Assets.script.yq
{
    interface IUIscene
    {
        void backScene();

        void Init();

        void InitScene(NotifyProtocol notify);

        void Enter();

        void Exit();

    }
}
