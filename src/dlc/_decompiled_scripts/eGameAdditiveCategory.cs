/*
 * Additive categories, with None at zero, then core and lettered groups numbered 1 to 7.
 */
namespace GameLogic
{
	public enum eGameAdditiveCategory
	{
		None = 0,
		core = 1,
		a_b = 2,
		c = 3,
		d_e_f_g_h_i_j_k = 4,
		l_m = 5,
		n_o_p_q_r = 6,
		s_t_u_v_w_x_y_z = 7
	}
}
