/*
 * Desktop platform that keeps every base default and makes both platform calls do nothing.
 */
namespace Sky.Privirex
{
public class StandaloneInterface:PlatformInterFace{


	public StandaloneInterface():base(){
		
	}



	public override void CallPlatformFunc(string fun){}
	public override void CallPlatformFunc(string fun,string param){}
}
}
