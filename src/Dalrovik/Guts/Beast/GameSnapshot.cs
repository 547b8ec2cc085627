/*
 * Local snapshot of a game and its named objects. ReadOnlyGameBase holds the game's identity
 * fields and receives each GameObject through UpdateObject. ReadOnlyGame<T> keeps the objects in a
 * dictionary by name: it creates a T for a name it has not seen and updates the stored one
 * otherwise. PTreeGameObject decodes the object's encoded bytes as UTF-8 JSON into a PTree.
 */
using System;
using System.Collections.Generic;
using Dalrovik.Guts.Beast.Core;
using Dalrovik.Guts.Beast.Games;
using Dalrovik.Guts.Beast.Profiles;
using Dalrovik.Guts.PTree;
using Dalrovik.Guts.Beast.Accounts;

namespace Dalrovik.Guts.Beast
{
    public abstract class GameObjectBase
    {
        public abstract void UpdateFrom( GameObject obj );
        
        protected GameObjectBase()
        {
        }
        
        public string Name { get; set; }
    }
    
    public class PTreeGameObject : GameObjectBase
    {
        public PTreeGameObject()
        {
            this.Data = new PTree.PTree();
        }
        
        public PTree.PTree Data { get; private set; }
        
        /// <summary>
        /// Replaces Data with a newly parsed tree each time; it does not merge into the old one.
        /// </summary>
        public override void UpdateFrom( GameObject obj )
        {
            using ( var stream = new System.IO.MemoryStream( obj.EncodedPTree ) )
            {
                using ( var reader = new System.IO.StreamReader( stream, System.Text.Encoding.UTF8 ) )
                {
                    var ptree = PTree.PTree.FromJsonStream( reader );
                    Data = ptree;
                }
            }
        }
    }
    
    public abstract class ReadOnlyGameBase : BeastContainer
    {
        public abstract void UpdateObject( GameObject obj );
        
        protected ReadOnlyGameBase()
        {
        }
        
		public ProfileRef ProfileRef { get; internal set; }
		public GameRef Ref { get; internal set; }
        public string DisplayName { get; internal set; }
        public DateTime LastPlayedUtc { get; internal set; }
        
        /// <summary>
        /// The name is the key, so a second object with the same name updates the stored one
        /// instead of adding another. A new T gets its Name, is filled through UpdateFrom, and only
        /// then is stored.
        /// </summary>
        protected void UpdateObjectDefault<T>(Dictionary<string, T> objects, GameObject obj )
        	where T : GameObjectBase,new()
        {
            if ( objects.ContainsKey( obj.Name ) )
            {
                objects[obj.Name].UpdateFrom( obj );
            }
            else
            {
                var newObj = new T();
                newObj.Name = obj.Name;
                newObj.UpdateFrom( obj );
                objects[obj.Name] = newObj;
            }
        }
    }
    
	public class ReadOnlyGame<T> : ReadOnlyGameBase
		where T : GameObjectBase, new()
    {
    	public ReadOnlyGame()
    	{
    		this.Objects = new Dictionary<string, T>();
    	}
    	
		public Dictionary<string, T> Objects { get; private set; }
		
        public override void UpdateObject( Guts.Beast.Games.GameObject obj )
        {
        	UpdateObjectDefault(Objects, obj);
        }
    }
}
