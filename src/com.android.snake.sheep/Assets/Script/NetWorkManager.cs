using System.Collections.Generic;

namespace Sky.Privirex
{
    public class callBack_ReceiveFun
    {
        private Dictionary<int, NetWorkManager.ReceiveFun> _receiveFun;
        
        public callBack_ReceiveFun()
        {
            _receiveFun = new Dictionary<int, NetWorkManager.ReceiveFun>();
        }
        
        public Dictionary<int, NetWorkManager.ReceiveFun> receiveFun
        {
            get { return _receiveFun; }
        }

        public void registerReceiveFun(int id, NetWorkManager.ReceiveFun fun=null)
        {
            //如果是已经存在需要更新列表，该逻辑留存判断，警告时直接更新数据列表
            if (_receiveFun.ContainsKey(id))
            {
                receiveFun[id] = fun;
            }
            else
            {
                receiveFun.Add(id, fun);
            }
        }

        public void receive(int id ,object resp)
        {
            if(_receiveFun.ContainsKey(id) && _receiveFun[id]!=null)
            _receiveFun[id](resp);
        }
    }
}
