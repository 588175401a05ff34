/*
 * Loads a position parameter from the application file as a fixed sequence of shorts with posDir
 * as the single int read; the fields come from CPosition and must be read in exactly this order.
 */
using RuntimeXNA.Services;
using RuntimeXNA.Application;
using RuntimeXNA.Actions;
using RuntimeXNA.Params;

namespace RuntimeXNA.Params
{
	public class PARAM_POSITION : CPosition
	{

		//--------------------------------------------------
		//
		// CHARGEMENT DES DONNEES      
		//
		//--------------------------------------------------
		public override void load( CRunApp app  )
			{ 
			posOINUMParent = app.file.readAShort();
			posFlags = app.file.readAShort();
			posX = app.file.readAShort();
			posY = app.file.readAShort();
			posSlope = app.file.readAShort();
			posAngle = app.file.readAShort();
			posDir = app.file.readAInt();
			posTypeParent = app.file.readAShort();
			posOiList = app.file.readAShort();
			posLayer = app.file.readAShort();
   			}
        }
}
