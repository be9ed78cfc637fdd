using System;
using System.Collections.Generic;

namespace OutlookCryptoCore
{
	public class SavePathEntities : List<SavePathEntities.SavePathEntity>
	{
		public SavePathEntities()
		{
		}

		public class SavePathEntity
		{
			// 保存先の名前
			public String Name { get; set; }
			// 保存先フォルダパス
			public String Path { get; set; }
			// 保存時にフォルダを開くか？
			public Boolean IsOpenFolder { get; set; }
		}

		public static class NameTree
		{
			/// <summary>
			/// INodeをインターフェイスにとるのは、保存先設定だけではなく、サブフォルダボタンの作成にも使われる為。
			/// </summary>
			public interface INode
			{
				/// <summary>
				/// 名前
				/// </summary>
				String Name { get; set; }

				/// <summary>
				/// 子要素
				/// </summary>
				List<INode> GetChildren();
			}

			/// <summary>
			/// ノード作成メソッドのデリゲート宣言
			/// </summary>
			public delegate INode CreateNodeCallBack(String name, INode findNode, Boolean isTerminal, Object arg);

			/// <summary>
			/// ネスト構造のノード作成を再帰メソッドで実現する関数。
			/// 入力情報は木構造のパス情報(文字列)、レベル (0)、nameTreeの先頭ノード
			/// 内部的には
			/// ・入力されたパス構造にノードがあるかを確認、
			/// ・なければ新規作成(メソッドを外部から指定)して入力されたパス構造にノードがないかを確認、
			/// ・なければパス構造の次を参照して、同じ事を再帰的に繰り返す
			/// </summary>
			/// <param name="level">現在の対象文字列の配列インデックス(0始まり)検索のたびにインクリメント</param>
			/// <param name="treeString">対象となる文字列</param>
			/// <param name="parentNode">子要素の挿入先となる木構造の親ノード(リーフ要素の親ノードが入る)</param>
			/// <param name="creator">ノードを作成するメソッドのデリゲート</param>
			/// <param name="arg">ノードを作成するメソッドのデリゲートに渡す追加情報</param>
			/// <returns>(再帰探索中)探索状態を返す、探索完了では呼び出し元の状態に返す</returns>
			public static Boolean MakeTreeNode(Int32 level, String treeString, INode parentNode, CreateNodeCallBack creator, Object arg)
			{
				if (treeString == null)
				{
					return true;
				}
				// The path is split again at every level. Empty segments are dropped, so "a//b/"
				// gives ["a","b"] and level 1 is "b". An empty or slash-only path leaves no
				// tokens and makes no node.
				String[] tokens = treeString.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
				if (tokens.Length == 0)
				{
					return true;
				}
				String nowToken = tokens[level];
				Boolean isTerminal = (level + 1 == tokens.Length);


				// 要素列の中にnowTokenの名前を持つ要素があるならばそれが発見ノード
				INode foundNode = parentNode.GetChildren().Find((x) => { return x.Name == nowToken; });

				// そして、もしくは  発見されないならば (新規作成して挿入)
				INode newNode = creator(nowToken, foundNode, isTerminal, arg);
				// A non-null node from the callback is appended even when a match already exists.
				// The callback must return null for a found node, or duplicate siblings appear.
				if (newNode != null)
				{
					parentNode.GetChildren().Add(newNode);
					foundNode = newNode;
				}

				// Descent stops at the last token, or when nothing was found and nothing was
				// created. In that case the deeper tokens get no nodes.
				if (foundNode != null && !isTerminal)
				{
					++level;
					if (MakeTreeNode(level, treeString, foundNode, creator, arg))
					{
						return true;
					}
				}
				return false;
			}
		}
	}
}
