/*
 * Builds the product-category tree for the admin frame. All categories of the product type are
 * loaded once. bindTree then attaches, under each node, the categories whose parent id matches
 * that node's id, starting from a root whose children have the empty GUID string as parent. The
 * type query value only changes where the links go: category.aspx for 0, productlist.aspx for 1,
 * both opened in the maincate frame.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using LanriZo.Pages;
using LanriZo.Model;

namespace LanriZo.admin.products
{
    public class catetree : AdminPage
    {
        protected HtmlForm aspnetForm;
        protected TreeView treecategory;

        protected int type=0;
        private List<data_products_categories> catelist = new List<data_products_categories>();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["type"] == "1")
                type = 1;

            // All product categories are loaded once, so the recursive bind filters in memory
            // instead of querying once per level.
            catelist = LanraviaDatabase.Default.From<data_products_categories>().Where(data_products_categories._.catetype == (int)Common.CategoryType.产品分类).ToList();
            // The root has an empty value and only expands when clicked, so it never navigates.
            TreeNode newNode = new TreeNode("根目录", "");
            newNode.SelectAction = TreeNodeSelectAction.Expand;

            treecategory.Nodes.Add(newNode);
            
            // Categories whose parent id equals the empty GUID string become the root's direct
            // children.
            bindTree(newNode,Guid.Empty.ToString());
            
            
            // The first two levels start expanded; deeper levels start collapsed.
            treecategory.ExpandDepth = 2;
        }

        private void bindTree(TreeNode node, String parentid)
        {
            List<data_products_categories> arr = catelist.FindAll(delegate(data_products_categories catein)
            {
                // The third argument makes the comparison ignore case, so parent ids that differ
                // only in letter case still link.
                return string.Compare(catein.ppcid, parentid, true) == 0;
            });

            foreach (data_products_categories cate in arr)
            {
                TreeNode newNode = new TreeNode(cate.pcname, cate.pcid);
                newNode.Target = "maincate";
                if (type == 0)
                {
                    newNode.NavigateUrl = "category.aspx?pcid=" + cate.pcid;
                }
                else
                {
                    newNode.NavigateUrl = "productlist.aspx?pcid=" + cate.pcid;
                }
                node.ChildNodes.Add(newNode);
                // Depth-first recursion: each category's whole subtree is built before its next
                // sibling is added.
                bindTree(newNode, cate.pcid);
            }
        }
    }
}
